/*
 * Sends NF-e/NFC-e requests to the tax authority web services. Each operation writes its XML
 * request (status, batch, receipt query, event, number voiding, invoice query) to a file under
 * nfce folders beneath the application base directory. Events and voidings are signed with the
 * chosen certificate before they are sent. A DefObj method first builds the matching generated
 * SOAP client and takes its address from in-memory endpoint tables. acessa_sefaz then picks the
 * client by operation, TpEmis, vAmbiente and cVersaoDados, and saves the answer under retorno.
 * Callers set oCertificado, vUF, vAmbiente and TpEmis first; vXmlNfeDadosMsg, vStrXmlRetorno and
 * vArqXMLRetorno pass state from one step to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using nota.wsSCANHStatusServico2;
using System.IO;
using nota.wsSCANHRecepcao2;
using nota.wsSCANHRetRecepcao2;
using nota.wsSCANHInutilizacao2;
using nota.wsSCANHConsulta2;
using System.Xml;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Windows.Forms;
using nota.wsSCANPStatusServico2;
using nota.wsSCANPRecepcao2;
using nota.wsSCANPRetRecepcao2;
using nota.wsSCANPInutilizacao2;
using nota.wsSCANPConsulta2;
using nota.wsSVCRSHStatus;
using nota.wsSVCRSHRecepcao;
using nota.wsSVCRSHRetRecepcao;
using nota.wsSVCRSHConsulta;
using nota.WsSVCRSHAutorizacao;
using nota.wsSVCRSHRetAutorizacao;
using Mestre.classes;
using System.Data;
using nota.WsSVCRSPAutorizacao;
using nota.wsSVCRSPStatus;
using nota.wsSVCRSPRecepcao;
using nota.wsSVCRSPRetRecepcao;
using nota.WsSVCRSPConsulta;
using nota.WsSVCRSPRetAutorizacao;
using nota.wsSVCANPStatus;
using nota.wsSVCANPRecepcao;
using nota.wsSVCANPRetRecepcao;
using nota.wsSVCANPConsulta;
using nota.wsSVCANPAutorizacao;
using nota.wsSVCANPRetAutorizacao;
using nota.wsSVCANHStatus;
using nota.wsSVCANHRecepcao;
using nota.wsSVCANHRetRecepcao;
using nota.wsSVCANHConsulta;
using nota.wsSVCANHAutorizacao;
using nota.wsSVCANHRetAutorizacao;
using nota.wsSPHStatusServico2;
using nota.wsSPHInutilizacao2;
using nota.wsSPHConsulta2;
using nota.wsSPHRecepcaoEvento;
using nota.wsSPHAutorizacao;
using nota.wsSPHRetAutorizacao;
using nota.wsSPPStatusServico2;
using nota.wsStatusBa;
using nota.wsSPPInutilizacao2;
using nota.wsInuBa;
using nota.wsSPPConsulta2;
using nota.wsConsultaBa;
using nota.wsSPPRecepcaoEvento;
using nota.wsEventoBa;
using nota.wsSPPAutorizacao;
using nota.wsAutBa;
using nota.wsSPPRetAutorizacao;
using nota.wsRetAutoBa;
using System.Net.Http;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Web.Services;
using Mestre;
using nota.wsNFCeAutorizacao;
using nota.wsNFCeRetAut400;
using nota.wsRecepcao400;
using nota.wsConsulta400;
using nota.wsNFCeStatus400;
using nota.wsInutilizacao400;

namespace nota
{
    /// <summary>
    /// Holds one client field per service, environment and contingency mode, plus the mutable state
    /// shared by the operations below. An instance is configured through its public properties and
    /// then used for one operation after another. Each operation overwrites the request path,
    /// answer text and answer file left by the previous one.
    /// </summary>
    public class nota_eletronica_nfce
    {

        /// <summary>
        /// Set by Assinar and Assinar2 to the document they just signed, after the signature has
        /// been appended to it.
        /// </summary>
        private XmlDocument XMLDoc;
        /// <summary>
        /// Validation text gathered by reader_ValidationEventHandler during ValidarXML. Each event
        /// replaces the previous text, so after a run it holds the last error reported.
        /// </summary>
        private string cErro;

        //// SCAN HOMOLOGACAO - SVC

        //Métodos SCAN para Status do Serviço
        private wsSCANHStatusServico2.nfeCabecMsg SCAN_StatusH_cabeca;
        /// <summary>
        /// Header and client pairs work the same way throughout. A DefObj method creates the
        /// header, fills cUF and versaoDados, attaches it through nfeCabecMsgValue and adds
        /// oCertificado. The client stays null until that method runs for its combination. This
        /// pair is built by DefObjStatusServico for homologation with TpEmis 3 and is called by
        /// acessa_sefaz for STATUS in that case.
        /// </summary>
        private wsSCANHStatusServico2.NfeStatusServico2 SCAN_StatusH;

        //Métodos SCAN para Recepção do Lote
        private wsSCANHRecepcao2.nfeCabecMsg SCAN_RecepcaoH_cabeca;
        /// <summary>
        /// Created by DefObjRecepcao for homologation with TpEmis 3, with a fixed address rather
        /// than a table lookup.
        /// </summary>
        private wsSCANHRecepcao2.NfeRecepcao2 SCAN_RecepcaoH;

        //Métodos SCAN para Retorno da Recepção do Lote
        private wsSCANHRetRecepcao2.nfeCabecMsg SCAN_RetRecepcaoH_cabeca;
        /// <summary>
        /// Created by DefObjRetRecepcao for homologation with TpEmis 3, also with a fixed address.
        /// </summary>
        private wsSCANHRetRecepcao2.NfeRetRecepcao2 SCAN_RetRecepcaoH;

        //Métodos SCAN para Inutilização de Numeração
        private wsSCANHInutilizacao2.nfeCabecMsg SCAN_InutilizacaoH_cabeca;
        /// <summary>
        /// Created by DefObjInutilizacao for homologation with TpEmis 3 and called by acessa_sefaz
        /// for INUTILIZACAO in that mode. Its address comes from the contingency lookup with
        /// service kind 3 and contingency kind 0.
        /// </summary>
        private wsSCANHInutilizacao2.NfeInutilizacao2 SCAN_InutilizacaoH;

        //Métodos SCAN para Consulta Situação da NF-E
        private wsSCANHConsulta2.nfeCabecMsg SCAN_ConsultaH_cabeca;
        /// <summary>
        /// Created by DefObjConsulta for homologation with TpEmis 3, using a fixed address.
        /// </summary>
        private wsSCANHConsulta2.NfeConsulta2 SCAN_ConsultaH;

        /////////////////////////

        //// SCAN PRODUCAO - SCAN

        //Métodos SCAN para Status do Serviço
        private wsSCANPStatusServico2.nfeCabecMsg SCAN_StatusP_cabeca;
        /// <summary>
        /// Production counterpart of the status pair above. DefObjStatusServico builds it when
        /// vAmbiente is 1 and TpEmis is 3, and acessa_sefaz calls it for STATUS in that case.
        /// </summary>
        private wsSCANPStatusServico2.NfeStatusServico2 SCAN_StatusP;

        //Métodos SCAN para Recepção do Lote
        private wsSCANPRecepcao2.nfeCabecMsg SCAN_RecepcaoP_cabeca;
        private wsSCANPRecepcao2.NfeRecepcao2 SCAN_RecepcaoP;

        //Métodos SCAN para Retorno da Recepção do Lote
        private wsSCANPRetRecepcao2.nfeCabecMsg SCAN_RetRecepcaoP_cabeca;
        /// <summary>
        /// Built by DefObjRetRecepcao for production with TpEmis 3, using a fixed address.
        /// </summary>
        private wsSCANPRetRecepcao2.NfeRetRecepcao2 SCAN_RetRecepcaoP;

        //Métodos SCAN para Inutilização de Numeração
        private wsSCANPInutilizacao2.nfeCabecMsg SCAN_InutilizacaoP_cabeca;
        /// <summary>
        /// Built by DefObjInutilizacao for production with TpEmis 3; acessa_sefaz sends
        /// INUTILIZACAO through it in that mode.
        /// </summary>
        private wsSCANPInutilizacao2.NfeInutilizacao2 SCAN_InutilizacaoP;

        //Métodos SCAN para Consulta Situação da NF-E
        private wsSCANPConsulta2.nfeCabecMsg SCAN_ConsultaP_cabeca;
        /// <summary>
        /// Built by DefObjConsulta for production with TpEmis 3, using a fixed address.
        /// </summary>
        private wsSCANPConsulta2.NfeConsulta2 SCAN_ConsultaP;

        ///////////////////

        //// SVC HOMOLOGACAO - RS

        //Métodos SVC para Status do serviço
        private wsSVCRSHStatus.nfeCabecMsg SVCR_StatusH_cabeca;
        /// <summary>
        /// SVC clients for TpEmis 7 in homologation. The status client is built by
        /// DefObjStatusServico with its address taken from the contingency table under tipo_cont 2.
        /// </summary>
        private wsSVCRSHStatus.NfeStatusServico2 SVCR_StatusH;

        //Métodos SVC para Recepção do Lote
        private wsSVCRSHRecepcao.nfeCabecMsg SVCR_RecepcaoH_cabeca;
        private wsSVCRSHRecepcao.NfeRecepcao2 SVCR_RecepcaoH;

        //Métodos SVC para Retorno da Recepção do Lote
        private wsSVCRSHRetRecepcao.nfeCabecMsg SVCR_RetRecepcaoH_cabeca;
        private wsSVCRSHRetRecepcao.NfeRetRecepcao2 SVCR_RetRecepcaoH;

        //Métodos SVC para Consulta Situação da NF-E
        private wsSVCRSHConsulta.nfeCabecMsg SVCR_ConsultaH_cabeca;
        /// <summary>
        /// Built by DefObjConsulta for homologation with TpEmis 7, addressed from the contingency
        /// table with service kind 0.
        /// </summary>
        private wsSVCRSHConsulta.NfeConsulta2 SVCR_ConsultaH;

        private WsSVCRSHAutorizacao.nfeCabecMsg SVCR_AutorizacaoH_cabeca;
        /// <summary>
        /// Built by DefObjRecepcao for homologation, TpEmis 7 and layout 3.10; acessa_sefaz sends
        /// the batch through it under exactly those conditions.
        /// </summary>
        private WsSVCRSHAutorizacao.NfeAutorizacao SVCR_AutorizacaoH;

        private wsSVCRSHRetAutorizacao.nfeCabecMsg SVCR_RetAutorizacaoH_cabeca;
        /// <summary>
        /// Built by DefObjRetRecepcao for homologation, TpEmis 7 and layout 3.10.
        /// </summary>
        private wsSVCRSHRetAutorizacao.NfeRetAutorizacao SVCR_RetAutorizacaoH;

        /////////////////////

        //// SVC PRODUCAO - RS

        //Métodos SVC para Status do serviço
        private wsSVCRSPStatus.nfeCabecMsg SVCR_StatusP_cabeca;
        /// <summary>
        /// Production SVC clients used when TpEmis is 7. The status client is built by
        /// DefObjStatusServico and called by acessa_sefaz for STATUS.
        /// </summary>
        private wsSVCRSPStatus.NfeStatusServico2 SVCR_StatusP;

        //Métodos SVC para Recepção do Lote
        private wsSVCRSPRecepcao.nfeCabecMsg SVCR_RecepcaoP_cabeca;
        private wsSVCRSPRecepcao.NfeRecepcao2 SVCR_RecepcaoP;

        //Métodos SVC para Retorno da Recepção do Lote
        private wsSVCRSPRetRecepcao.nfeCabecMsg SVCR_RetRecepcaoP_cabeca;
        private wsSVCRSPRetRecepcao.NfeRetRecepcao2 SVCR_RetRecepcaoP;

        //Métodos SVC para Consulta Situação da NF-E
        private WsSVCRSPConsulta.nfeCabecMsg SVCR_ConsultaP_cabeca;
        /// <summary>
        /// Built by DefObjConsulta for production with TpEmis 7.
        /// </summary>
        private WsSVCRSPConsulta.NfeConsulta2 SVCR_ConsultaP;

        private WsSVCRSPAutorizacao.nfeCabecMsg SVCR_AutorizacaoP_cabeca;
        /// <summary>
        /// Built by DefObjRecepcao for production, TpEmis 7 and layout 3.10, and used by
        /// acessa_sefaz RECEPCAO under the same conditions.
        /// </summary>
        private WsSVCRSPAutorizacao.NfeAutorizacao SVCR_AutorizacaoP;

        private WsSVCRSPRetAutorizacao.nfeCabecMsg SVCR_RetAutorizacaoP_cabeca;
        /// <summary>
        /// Built by DefObjRetRecepcao for production, TpEmis 7 and layout 3.10.
        /// </summary>
        private WsSVCRSPRetAutorizacao.NfeRetAutorizacao SVCR_RetAutorizacaoP;

        //////////////

        //// SVC AN PRODUCAO

        //Métodos SVC para Status do serviço
        private wsSVCANPStatus.nfeCabecMsg SVCR_AN_StatusP_cabeca;
        /// <summary>
        /// Production clients for TpEmis 6. Each one takes its address from the contingency table
        /// with tipo_cont 1.
        /// </summary>
        private wsSVCANPStatus.NfeStatusServico2 SVCR_AN_StatusP;

        //Métodos SVC para Recepção do Lote
        private wsSVCANPRecepcao.nfeCabecMsg SVCR_AN_RecepcaoP_cabeca;
        private wsSVCANPRecepcao.NfeRecepcao2 SVCR_AN_RecepcaoP;

        //Métodos SVC para Retorno da Recepção do Lote
        private wsSVCANPRetRecepcao.nfeCabecMsg SVCR_AN_RetRecepcaoP_cabeca;
        private wsSVCANPRetRecepcao.NfeRetRecepcao2 SVCR_AN_RetRecepcaoP;

        //Métodos SVC para Consulta Situação da NF-E
        private wsSVCANPConsulta.nfeCabecMsg SVCR_AN_ConsultaP_cabeca;
        /// <summary>
        /// Built by DefObjConsulta for production with TpEmis 6, and called by acessa_sefaz for
        /// CONSULTA in that mode whatever the layout version.
        /// </summary>
        private wsSVCANPConsulta.NfeConsulta2 SVCR_AN_ConsultaP;

        private wsSVCANPAutorizacao.nfeCabecMsg SVCR_AN_AutorizacaoP_cabeca;
        /// <summary>
        /// Built by DefObjRecepcao and used by acessa_sefaz for production, TpEmis 6 and layout
        /// 3.10.
        /// </summary>
        private wsSVCANPAutorizacao.NfeAutorizacao SVCR_AN_AutorizacaoP;

        private wsSVCANPRetAutorizacao.nfeCabecMsg SVCR_AN_RetAutorizacaoP_cabeca;
        /// <summary>
        /// Built by DefObjRetRecepcao for production, TpEmis 6 and layout 3.10.
        /// </summary>
        private wsSVCANPRetAutorizacao.NfeRetAutorizacao SVCR_AN_RetAutorizacaoP;

        //////

        //// SVC AN HOMOLOGACAO

        //Métodos SVC para Status do serviço
        private wsSVCANHStatus.nfeCabecMsg SVCR_AN_StatusH_cabeca;
        /// <summary>
        /// Homologation clients for TpEmis 6, mirroring the production group above and addressed
        /// from the same contingency kind.
        /// </summary>
        private wsSVCANHStatus.NfeStatusServico2 SVCR_AN_StatusH;

        //Métodos SVC para Recepção do Lote
        private wsSVCANHRecepcao.nfeCabecMsg SVCR_AN_RecepcaoH_cabeca;
        private wsSVCANHRecepcao.NfeRecepcao2 SVCR_AN_RecepcaoH;

        //Métodos SVC para Retorno da Recepção do Lote
        private wsSVCANHRetRecepcao.nfeCabecMsg SVCR_AN_RetRecepcaoH_cabeca;
        private wsSVCANHRetRecepcao.NfeRetRecepcao2 SVCR_AN_RetRecepcaoH;

        //Métodos SVC para Consulta Situação da NF-E
        private wsSVCANHConsulta.nfeCabecMsg SVCR_AN_ConsultaH_cabeca;
        /// <summary>
        /// Built by DefObjConsulta for homologation with TpEmis 6 and called for CONSULTA in that
        /// mode.
        /// </summary>
        private wsSVCANHConsulta.NfeConsulta2 SVCR_AN_ConsultaH;

        private wsSVCANHAutorizacao.nfeCabecMsg SVCR_AN_AutorizacaoH_cabeca;
        /// <summary>
        /// Built by DefObjRecepcao and used by acessa_sefaz for homologation, TpEmis 6 and layout
        /// 3.10.
        /// </summary>
        private wsSVCANHAutorizacao.NfeAutorizacao SVCR_AN_AutorizacaoH;

        private wsSVCANHRetAutorizacao.nfeCabecMsg SVCR_AN_RetAutorizacaoH_cabeca;
        /// <summary>
        /// Built by DefObjRetRecepcao for homologation, TpEmis 6 and layout 3.10.
        /// </summary>
        private wsSVCANHRetAutorizacao.NfeRetAutorizacao SVCR_AN_RetAutorizacaoH;
        
        /// <summary>
        /// State codes that CriaColunasWebServiceScan registers under contingency kind 1, eight
        /// rows each (four services in two environments). The list is static and mutable, and every
        /// constructor reads it, so a change made before constructing an instance changes that
        /// instance's table.
        /// </summary>
        public static System.Collections.Generic.List<string> estados_amb_nacional = new System.Collections.Generic.List<string>()
        { "12", "27", "16", "53", "32", "31", "25", "33", "24", "14", "11", "43", "42", "28", "35", "17" };


        /// <summary>
        /// State codes registered under contingency kind 2 by CriaColunasWebServiceScan, again
        /// eight rows each. A code placed in both lists would get rows under both kinds; the lookup
        /// keeps them apart through tipo_cont.
        /// </summary>
        public static System.Collections.Generic.List<string> estados_amb_RS = new System.Collections.Generic.List<string>()
        { "13", "29", "23", "52", "21", "50", "51", "15", "26", "22", "41" };
///////////////////

////

private wsSPHStatusServico2.nfeCabecMsg StatusH_cabeca;
/// <summary>
/// Layout 3.10 clients for ordinary emission. DefObjStatusServico builds this one for homologation
/// with layout 3.10 when vUF is not 29.
/// </summary>
private wsSPHStatusServico2.NfeStatusServico2 StatusH;

private wsSPHInutilizacao2.nfeCabecMsg InutilizacaoH_cabeca;
/// <summary>
/// Built by DefObjInutilizacao for homologation, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPHInutilizacao2.NfeInutilizacao2 InutilizacaoH;

//Métodos para Consulta Situação da NF-E
private wsSPHConsulta2.nfeCabecMsg ConsultaH_cabeca;
/// <summary>
/// Built by DefObjConsulta for homologation, layout 3.10, and vUF other than 29; acessa_sefaz
/// CONSULTA calls it in that case.
/// </summary>
private wsSPHConsulta2.NfeConsulta2 ConsultaH;

//Métodos para Recepção do Evento (Cancelamento)
private wsSPHRecepcaoEvento.nfeCabecMsg RecepcaoEventoH_cabeca;
/// <summary>
/// Built by DefObjRecepcaoEventoServico for homologation, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPHRecepcaoEvento.RecepcaoEvento RecepcaoEventoH;

private wsSPHAutorizacao.nfeCabecMsg AutorizacaoH_cabeca;
/// <summary>
/// Built by DefObjRecepcao for homologation, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPHAutorizacao.NfeAutorizacao AutorizacaoH;

private wsSPHRetAutorizacao.nfeCabecMsg RetAutorizacaoH_cabeca;
/// <summary>
/// Built by DefObjRetRecepcao for homologation, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPHRetAutorizacao.NfeRetAutorizacao RetAutorizacaoH;


//// Fim Metodos para SVC

//// Metodos bahia

//Métodos SP para Status do Serviço
private wsSPPStatusServico2.nfeCabecMsg StatusP_cabeca;
private wsSPPStatusServico2.NfeStatusServico2 StatusP;

//Métodos para Status do Serviço
private wsStatusBa.nfeCabecMsg StatusBa_cabeca;
/// <summary>
/// Used for state code 29 with layout 3.10. DefObjStatusServico creates it in homologation, and in
/// production when TpEmis is not a contingency mode.
/// </summary>
private wsStatusBa.NfeStatusServico StatusBa;

//Métodos SP para Inutilização de Numerações
private wsSPPInutilizacao2.nfeCabecMsg InutilizacaoP_cabeca;
/// <summary>
/// Built by DefObjInutilizacao for production, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPPInutilizacao2.NfeInutilizacao2 InutilizacaoP;

//Métodos para Inutilização de Numerações
private wsInuBa.nfeCabecMsg InutilizacaoBa_cabeca;
/// <summary>
/// Built by DefObjInutilizacao for state code 29 with layout 3.10, in either environment.
/// </summary>
private wsInuBa.NfeInutilizacao InutilizacaoBa;

//Métodos SP para Consulta Situação da NF-E
private wsSPPConsulta2.nfeCabecMsg ConsultaP_cabeca;
/// <summary>
/// Built by DefObjConsulta for production, layout 3.10, and vUF other than 29, and called by
/// acessa_sefaz CONSULTA in that case.
/// </summary>
private wsSPPConsulta2.NfeConsulta2 ConsultaP;

//Métodos para Consulta Situação da NF-E
private wsConsultaBa.nfeCabecMsg ConsultaBa_cabeca;
/// <summary>
/// Built by DefObjConsulta for state code 29 with layout 3.10. acessa_sefaz CONSULTA calls its
/// nfeConsultaNF method rather than nfeConsultaNF2.
/// </summary>
private wsConsultaBa.NfeConsulta ConsultaBa;

//Métodos para Recepção do Evento
private wsSPPRecepcaoEvento.nfeCabecMsg RecepcaoEventoP_cabeca;
/// <summary>
/// Built by DefObjRecepcaoEventoServico for production, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPPRecepcaoEvento.RecepcaoEvento RecepcaoEventoP;

//Métodos para Recepção do Evento
private wsEventoBa.nfeCabecMsg RecepcaoEventoBa_cabeca;
/// <summary>
/// Built by DefObjRecepcaoEventoServico for state code 29 with layout 3.10. In production its
/// header version is cVersaoDados_eventos; in homologation it is cVersaoDados.
/// </summary>
private wsEventoBa.RecepcaoEvento RecepcaoEventoBa;

//Métodos para Autorização SP
private wsSPPAutorizacao.nfeCabecMsg AutorizacaoP_cabeca;
/// <summary>
/// Built by DefObjRecepcao for production, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPPAutorizacao.NfeAutorizacao AutorizacaoP;

//Métodos para Autorização BA
private wsAutBa.nfeCabecMsg AutorizacaoBa_cabeca;
/// <summary>
/// Built by DefObjRecepcao for state code 29 with layout 3.10, in either environment.
/// </summary>
private wsAutBa.NfeAutorizacao AutorizacaoBa;

//Métodos para Consulta assincrona SP
private wsSPPRetAutorizacao.nfeCabecMsg RetAutorizacaoP_cabeca;
/// <summary>
/// Built by DefObjRetRecepcao for production, layout 3.10, and vUF other than 29.
/// </summary>
private wsSPPRetAutorizacao.NfeRetAutorizacao RetAutorizacaoP;

//Métodos para Consulta assincrona BA
private wsRetAutoBa.nfeCabecMsg RetAutorizacaoBa_cabeca;
/// <summary>
/// Built by DefObjRetRecepcao for state code 29 with layout 3.10, in either environment.
/// </summary>
private wsRetAutoBa.NfeRetAutorizacao RetAutorizacaoBa;


//// Fim metodos Bahia


//variaveis para Certificado
public X509Certificate2 oCertificado { get; set; }

//Propriedades para Assinar
public int vResultado { get; private set; }
/// <summary>
/// Text that goes with vResultado: the success message after a clean signature, otherwise the error
/// text, usually followed by the exception message. The vResultado codes are 0 signed, 1 store
/// access failed, 2 certificate not found by subject, 3 malformed XML, 4 tag absent, 5 tag not
/// unique and 6 signing failed. Assinar and Assinar2 reset both values at the start of every call.
/// </summary>
public string vResultadoString { get; private set; }
/// <summary>
/// The signed document as text, exactly as written back to the file. evento places it inside the
/// envEvento batch and retorno_evento inside procEventoNFe, after stripping its XML declaration.
/// </summary>
public string vXMLStringAssinado { get; private set; }

//Propriedades para validar XML
public int Retorno { get; private set; }
/// <summary>
/// Result of ValidarXML. Retorno 0 means valid and 1 means schema errors, in which case this string
/// wraps cErro between start and end markers. 2 means the XML file is missing and 3 means the
/// schema file is missing.
/// </summary>
public string RetornoString { get; private set; }

//Propriedades para Tipo de Arquivo XML
public int nRetornoTipoArq { get; private set; }
/// <summary>
/// Set by TipoArquivoXML. nRetornoTipoArq is 1 to 7 for a recognized element, 100 when the file is
/// missing and 101 when no known element was found; this property holds the matching description.
/// </summary>
public string cRetornoTipoArq { get; private set; }
/// <summary>
/// Schema file name for the recognized element and cVersaoDados. It stays empty when the version is
/// neither 3.10 nor 4.00, or when nothing was recognized.
/// </summary>
public string cArquivoSchema { get; private set; }

//Enviar e Consultar XML

public int vUF { get; set; }
/// <summary>
/// 1 selects production and 2 homologation, and the value is written into tpAmb of every request
/// built here. The DefObj methods other than DefObjRecepcaoEventoServico configure nothing for any
/// other value; that one treats it as homologation.
/// </summary>
public int vAmbiente { get; set; }
/// <summary>
/// Answer of the last web service call as XML text. acessa_sefaz empties it before each call,
/// GravarXmlRetorno writes it to disk and retorno_evento parses it.
/// </summary>
public string vStrXmlRetorno { get; private set; }
/// <summary>
/// Where GravarXmlRetorno saved the last answer. It is a full path under the retorno folder when
/// Tipo_Cancelamento is 1; otherwise it is just the event file's name without extension.
/// </summary>
public string vArqXMLRetorno { get; private set; }
/// <summary>
/// Path of the current request file, set by each request builder and by GerarLote, and read by
/// acessa_sefaz when its tipo is N. evento reuses this property to hold event XML text instead of a
/// path.
/// </summary>
public string vXmlNfeDadosMsg { get; set; }
/// <summary>
/// Emission mode. The branches treat 3 as SCAN, 6 as SVC-AN and 7 as SVC-RS, matching contingency
/// table kind 1 for 6 and kind 2 for 7. Any other value takes the ordinary path.
/// </summary>
public int TpEmis { get; set; }

/// <summary>
/// Message of the last failure. acessa_sefaz clears it on entry and sets it from the exception;
/// evento and retorno_evento set it from signing problems and from the authority's answers.
/// </summary>
public string ErroRetorno { get; set; }

    /// <summary>
    /// Endpoint table for ordinary emission, filled by CriaColunasWebService and read by
    /// RetornaWebService. Every row it receives has version 4.00.
    /// </summary>
    private DataTable dtEnderecoWebService = new DataTable();
    /// <summary>
    /// Endpoint table for contingency, keyed additionally by tipo_cont. Every row it receives has
    /// version 3.10.
    /// </summary>
    private DataTable dtEnderecoWebServiceScan = new DataTable();

       
    /// <summary>
    /// Path of the event file that evento writes. acessa_sefaz reads the request from here when
    /// tipo is not N, and GravarXmlRetorno names the answer after it when Tipo_Cancelamento is not
    /// 1.
    /// </summary>
    private string arquivoXML_saida = "";

    //variaveis Internas
    public string cVersaoDados = "4.00";

    //Pastas
    public string vPastaXMLEnvio = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\envio";
    /// <summary>
    /// Sent files are filed per issuer. The CNPJ from the settings is read once, when the instance
    /// is created, and becomes the last folder of this path.
    /// </summary>
    public string vPastaXMLEnviados = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), @"nfce\enviados\", Mestre.Properties.Settings.Default.SettingCnpj); 
    /// <summary>
    /// GravarXmlRetorno writes answers here when Tipo_Cancelamento is 1; VerStatusServico deletes
    /// its status answer from here after reading it.
    /// </summary>
    public string vPastaXMLRetorno =  System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\retorno";
    /// <summary>
    /// Error folder passed to DeletarArqXMLErro by the operations. GravarArqErroServico and
    /// MoveArqErro build the same folder from path_ instead, so this field must keep resolving to
    /// base directory plus nfce\erros.
    /// </summary>
    public string vPastaXMLErro =  System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\erros";
    /// <summary>
    /// Batch folder. GerarLote writes the batch through path_ but records the batch path through
    /// this field, so the two must point to the same place.
    /// </summary>
    public string vPastaXMLLotes =  System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\lotes";

    /// <summary>
    /// Version written into event XML and event headers. evento, retorno_evento and
    /// DefObjRecepcaoEventoServico each set it to 1.00 for both layouts.
    /// </summary>
    private string cVersaoDados_eventos = "1.00";
    /// <summary>
    /// Application base directory, ending with a separator, used directly to build the lotes and
    /// erros paths.
    /// </summary>
    private string path_ = System.AppDomain.CurrentDomain.BaseDirectory.ToString();

    /// <summary>
    /// Receives the unsigned event text, without its XML declaration, each time evento signs
    /// successfully.
    /// </summary>
    private string xml_evento = "";

    /// <summary>
    /// With 1, GravarXmlRetorno names the answer after vXmlNfeDadosMsg inside the retorno folder.
    /// Any other value names it after arquivoXML_saida, with no folder, and retorno_evento builds
    /// its paths from that second form.
    /// </summary>
    public int Tipo_Cancelamento = 1;
    /// <summary>
    /// Set by evento and retorno_evento. retorno_evento acts only while this flag is true, and
    /// leaves it true only when the event was accepted.
    /// </summary>
    public bool sucesso_cancelamento_eventos = true;

    /////NFCe Webservice 4.0
    private NFeAutorizacao4 autorizacao400 = new NFeAutorizacao4();
    /// <summary>
    /// The 4.00 clients are created with the instance, so acessa_sefaz can call them even before a
    /// DefObj method runs. The DefObj methods replace them with freshly created clients that carry
    /// the certificate and the looked-up address.
    /// </summary>
    private NFeRetAutorizacao4 retAutorizacao400 = new NFeRetAutorizacao4();
    private NFeRecepcaoEvento4 Recepcao400 = new NFeRecepcaoEvento4();
    private NFeConsultaProtocolo4 Consulta400 = new NFeConsultaProtocolo4();
    private NFeStatusServico4 Status400 = new NFeStatusServico4();
    private NFeInutilizacao4 inutilizacao400 = new NFeInutilizacao4();

    /// <summary>
    /// Creates an instance for a given layout version, which decides both the endpoint rows matched
    /// and the branches taken. The endpoint tables are built and the folders checked before
    /// OrganizarPastas files older output.
    /// </summary>
    public nota_eletronica_nfce(string versao )
    {
        // Overrides the 4.00 default before CriaColunasWebService runs; the tables themselves do
        // not depend on this value.
        cVersaoDados = versao;

        CriaColunasWebService();
        VerificaPastas();
        // Runs after VerificaPastas, so the enviados folder it scans already exists.
        OrganizarPastas();
    }

    /// <summary>
    /// Leaves cVersaoDados at its 4.00 default and otherwise does the same setup as the versioned
    /// constructor.
    /// </summary>
    public nota_eletronica_nfce()
    {
    
        //Cria DataTable para WebService
        CriaColunasWebService();
        VerificaPastas();
        OrganizarPastas();
    }

    /// <summary>
    /// Fills the ordinary endpoint table. Each block registers state codes for one environment (1
    /// production, 2 homologation) and one service kind, all with version 4.00. At the end it
    /// builds the contingency table as well.
    /// </summary>
    private void CriaColunasWebService()
    {
        dtEnderecoWebService.Columns.Add("uf", typeof(string));
        // ambiente is typed int while the callers pass strings; the DataRow setter converts "1"
        // and "2" to numbers on assignment.
        dtEnderecoWebService.Columns.Add("ambiente", typeof(int));
        dtEnderecoWebService.Columns.Add("versao", typeof(string));
        dtEnderecoWebService.Columns.Add("endereco", typeof(string));
        dtEnderecoWebService.Columns.Add("tipo", typeof(string));//0 - Consulta, 1 - Autorização, 2-Ret Autorização, 3-Inutilização, 4 - NfeStatusServico2, 5- RecepcaoEvento

        // The three locals are reset before each block, so every row in a block shares one
        // environment, version and service kind.
        string ambiente;
        string versao;
        string retorno;

        //Producao
        ambiente = "1";
        versao = "4.00";
        // Service kind 0, the invoice query, as the column comment lists; DefObjConsulta reads
        // these rows.
        retorno = "0";

        // Each call adds one row. RetornaWebService returns the first row whose four keys match,
        // so registering a state twice for the same kind and environment would leave the later row
        // unreachable.
        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeConsultaProtocolo4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("12", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);               
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);    
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);  
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);   
        CriaLinhaWebService("25", @"", retorno, ambiente, versao); 
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", retorno, ambiente, versao);  
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao); 
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao); 
        CriaLinhaWebService("17", @"", retorno, ambiente, versao); 

        //Homologacao
        ambiente = "2";
        versao = "4.00";
        retorno = "0";
        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeConsultaProtocolo4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeConsultaProtocolo4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeConsultaProtocolo4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeConsultaProtocolo4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeConsultaProtocolo4?WSDL", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"https://homolog.sefaz.go.gov.br/nfe/services/NFeConsultaProtocolo4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);



        //Producao

        ambiente = "1";
        versao = "4.00";
        // Service kind 1, batch authorization, read by DefObjRecepcao.
        retorno = "1";

        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);

        //Homologacao
        ambiente = "2";
        versao = "4.00";
        retorno = "1";

        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4?WSDL", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfcehomologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);

        //Producao
        ambiente = "1";
        versao = "4.00";
        // Service kind 2, the receipt query, read by DefObjRetRecepcao.
        retorno = "2";

        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"https://nfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);

        //Homologacao
        ambiente = "2";
        versao = "4.00";
        retorno = "2";

        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeRetAutorizacao4?WSDL", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"https://homolog.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfcehomologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);
        

        //producao
        ambiente = "1";
        versao = "4.00";
        // Service kind 4, service status, read by DefObjStatusServico.
        retorno = "4";

        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"https://nfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);

        //HOMOLOGACAO
        ambiente = "2";
        versao = "4.00";
        retorno = "4";

        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeStatusServico4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeStatusServico4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico4", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeStatusServico4?WSDL", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"https://homolog.sefaz.go.gov.br/nfe/services/NFeStatusServico4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfcehomologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", retorno, ambiente, versao);

        //producao
        ambiente = "1";
        versao = "4.00";
        // Service kind 3, number voiding, read by DefObjInutilizacao.
        retorno = "3";

        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"https://nfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", retorno, ambiente, versao);


        //HOMOLOGACAO
        ambiente = "2";
        versao = "4.00";
        retorno = "3";

        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeInutilizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeInutilizacao4?WSDL", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"https://homolog.sefaz.go.gov.br/nfe/services/NFeInutilizacao4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);


        //SP ===> NfeRecepcaoEvento.asmx NfeRecepcaoEvento.asmx     SVC_RS NfeRecepcaoEvento.asmx

        //Producao
        ambiente = "1";
        versao = "4.00";
        // Service kind 5, event reception, read by DefObjRecepcaoEventoServico.
        retorno = "5";

        CriaLinhaWebService("35", "https://nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"https://nfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4?wsdl", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", retorno, ambiente, versao);

        //Homologacao
        ambiente = "2";
        versao = "4.00";
        retorno = "5";

        CriaLinhaWebService("35", "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("50", @"https://homologacao.nfe.ms.gov.br/ws/NFeRecepcaoEvento4", retorno, ambiente, versao);
        CriaLinhaWebService("43", @"https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("31", @"https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4", retorno, ambiente, versao);
        CriaLinhaWebService("41", @"https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4", retorno, ambiente, versao);
        CriaLinhaWebService("13", @"", retorno, ambiente, versao);
        CriaLinhaWebService("29", @"", retorno, ambiente, versao);
        CriaLinhaWebService("23", @"", retorno, ambiente, versao);
        CriaLinhaWebService("52", @"", retorno, ambiente, versao);
        CriaLinhaWebService("51", @"", retorno, ambiente, versao);
        CriaLinhaWebService("26", @"", retorno, ambiente, versao);
        CriaLinhaWebService("21", @"", retorno, ambiente, versao);
        CriaLinhaWebService("22", @"", retorno, ambiente, versao);
        CriaLinhaWebService("15", @"", retorno, ambiente, versao);
        CriaLinhaWebService("27", @"", retorno, ambiente, versao);
        CriaLinhaWebService("16", @"", retorno, ambiente, versao);
        CriaLinhaWebService("53", @"", retorno, ambiente, versao);
        CriaLinhaWebService("32", @"", retorno, ambiente, versao);
        CriaLinhaWebService("25", @"", retorno, ambiente, versao);
        CriaLinhaWebService("33", @"https://nfce-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("24", @"", retorno, ambiente, versao);
        CriaLinhaWebService("11", @"", retorno, ambiente, versao);
        CriaLinhaWebService("14", @"", retorno, ambiente, versao);
        CriaLinhaWebService("42", @"https://nfcehomologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", retorno, ambiente, versao);
        CriaLinhaWebService("28", @"", retorno, ambiente, versao);
        CriaLinhaWebService("17", @"", retorno, ambiente, versao);

        // Builds the contingency table last, so both tables are complete before the constructor
        // goes on to the folders.
        CriaColunasWebServiceScan();

    }

    /// <summary>
    /// Appends one row. The parameters come as uf, endereco, tipo, ambiente, versao, so a call site
    /// that swapped tipo and ambiente would store the service kind as the environment.
    /// </summary>
    private void CriaLinhaWebService(string uf, string endereco, string tipo, string ambiente, string versao)
    {
        DataRow oRow = dtEnderecoWebService.NewRow();
        oRow["uf"] = uf;
        oRow["ambiente"] = ambiente;
        oRow["versao"] = versao;
        oRow["endereco"] = endereco;
        oRow["tipo"] = tipo;
        dtEnderecoWebService.Rows.Add(oRow);
    }

    /// <summary>
    /// Finds the endpoint for a state code, environment, version and service kind by filtering the
    /// table with a DataTable expression that inserts the arguments, between quotes, as given. For
    /// example, 35, 2, 4.00, 4 builds uf = '35' and ambiente = '2' and versao = '4.00' AND tipo =
    /// '4' and returns the stored homologation status address for 35. When no row matches, such as
    /// for a version other than 4.00, it returns an empty string.
    /// </summary>
    public string RetornaWebService(string uf, string ambiente, string versao, string tipo)
    {
        // The quoted '2' is compared against the int ambiente column; the expression engine
        // converts it to the column type.
        DataRow[] oRow = dtEnderecoWebService.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "'");
        if (oRow.Length != 0)
            return oRow[0]["endereco"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Fills the contingency table from the two static state lists. Each code gets status (4),
    /// query (0), authorization (1) and receipt (2) rows for both environments, all with version
    /// 3.10, tagged 1 for the first list and 2 for the second. For example, 16 codes times 8 rows
    /// plus 11 codes times 8 rows gives 216 rows.
    /// </summary>
    private void CriaColunasWebServiceScan()
    {
        dtEnderecoWebServiceScan.Columns.Add("uf", typeof(string));
        dtEnderecoWebServiceScan.Columns.Add("ambiente", typeof(int));
        dtEnderecoWebServiceScan.Columns.Add("versao", typeof(string));
        dtEnderecoWebServiceScan.Columns.Add("endereco", typeof(string));
        dtEnderecoWebServiceScan.Columns.Add("tipo", typeof(string));//4 - NfeStatusServico2, 0- NfeConsulta2, 2- NfeRetAutorizacao, 1-NfeAutorizacao
        dtEnderecoWebServiceScan.Columns.Add("tipo_cont", typeof(string));//1 - SVC_AN, 2 - SVC_RS

        // Rows tagged tipo_cont 1, which the TpEmis 6 branches ask for.
        foreach (string s in estados_amb_nacional)
        {
            //HOMOLOGAÇÃO
            CriaLinhaWebServiceScan(s, @"https://hom.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "2", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://hom.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "2", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://hom.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "2", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://hom.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "2", "3.10", "1");
            //PRODUÇÃO
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "1", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "1", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "1", "3.10", "1");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "1", "3.10", "1");
        }

        // Rows tagged tipo_cont 2, which the TpEmis 7 branches ask for. Their production rows
        // reuse the addresses of the first group's production rows.
        foreach (string s in estados_amb_RS)
        {
            //HOMOLOGAÇÃO
            CriaLinhaWebServiceScan(s, @"https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", "0", "2", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", "1", "2", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", "2", "2", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", "4", "2", "3.10", "2");
            //PRODUÇÃO
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "1", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "1", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "1", "3.10", "2");
            CriaLinhaWebServiceScan(s, @"https://www.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "1", "3.10", "2");
        }

    }

    /// <summary>
    /// Same as CriaLinhaWebService plus the contingency kind. The call sites pass tipo, ambiente,
    /// versao and tipo_contingencia in that order.
    /// </summary>
    private void CriaLinhaWebServiceScan(string uf, string endereco, string tipo, string ambiente, string versao, string tipo_contingencia)
    {
        DataRow oRow = dtEnderecoWebServiceScan.NewRow();
        oRow["uf"] = uf;
        oRow["ambiente"] = ambiente;
        oRow["versao"] = versao;
        oRow["endereco"] = endereco;
        oRow["tipo"] = tipo;
        oRow["tipo_cont"] = tipo_contingencia;
        dtEnderecoWebServiceScan.Rows.Add(oRow);
    }

    /// <summary>
    /// Like RetornaWebService with an extra tipo_cont filter. It returns an empty string when no
    /// row matches all five keys, which covers any version other than 3.10, since only 3.10 rows
    /// exist in this table.
    /// </summary>
    private string RetornaWebServiceScan(string uf, string ambiente, string versao, string tipo, string tipo_contingencia)
    {
        DataRow[] oRow = dtEnderecoWebServiceScan.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "' AND tipo_cont ='" + tipo_contingencia + "'");
        if (oRow.Length != 0)
            return oRow[0]["endereco"].ToString();
        else
            return "";
    }
    //Converter o XML em string
    public string XmlToString(string arquivoXML)
    {
        // Reads the whole file as text with File.OpenText, which decodes it as UTF-8. A missing
        // file throws FileNotFoundException to the caller; InvocarObjeto and acessa_sefaz both
        // read their request through this method.
        System.IO.StreamReader objReader = System.IO.File.OpenText(arquivoXML);
        string conteudoArquivo = objReader.ReadToEnd();
        objReader.Close();
        return conteudoArquivo;
    }

    /// <summary>
    /// Wraps an already signed NFe element in an enviNFe batch and writes it as lotes\&lt;15-digit
    /// lot&gt;-env-lot.xml, leaving vXmlNfeDadosMsg pointing at the file for acessa_sefaz.
    /// Everything from the first &lt;NFe to the end of string_xml is copied unchanged, so the NFe
    /// must be the last thing in the input. A string without &lt;NFe makes IndexOf return -1 and
    /// Substring throw.
    /// </summary>
    public void GerarLote(string string_xml, int numero_lote)
    {
        //Gera o lote a partir da NF-e informada
        int inicio = string_xml.IndexOf("<NFe");
        // Length from the start of <NFe to the end of the string. For example, <NFe at index 38 of
        // a 1000-character string gives 962 characters.
        int final = (string_xml.Length - inicio);
        string recupera_string_nfe = string_xml.Substring(inicio, final);

        string vDados = string.Empty;
        vDados += @"<?xml version=""1.0"" encoding=""UTF-8""?>";

        vDados += @"<enviNFe xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""" + cVersaoDados + @""">";
        // The lot number is padded to 15 digits, so 42 becomes 000000000000042. The same form is
        // used in the file name and by the LOTE error cleanup in Recepcao.
        vDados += @"<idLote>" + numero_lote.ToString().PadLeft(15, '0') + "</idLote>";
        // indSinc 1 asks the authority to process the batch synchronously under the NF-e layout,
        // so the result can come back in the same call.
        vDados += @"<indSinc>1</indSinc>";
        vDados += recupera_string_nfe;
        vDados += @"</enviNFe>";

        //Geração do arquivo da NF-E
        string arquivo_save = path_ + @"nfce\lotes\" + numero_lote.ToString().PadLeft(15,'0') + "-env-lot.xml";
        // CreateText overwrites an existing batch file that has the same lot number.
        StreamWriter oSW1 = File.CreateText(arquivo_save);
        oSW1.Write(vDados);
        oSW1.Close();

        // Records the path for acessa_sefaz, and for Recepcao's later move into lotes\<yyyyMM>.
        vXmlNfeDadosMsg = vPastaXMLLotes + @"\" + numero_lote.ToString().PadLeft(15,'0') + "-env-lot.xml";
    }

    /// <summary>
    /// Maps a two-letter state abbreviation to a fixed seven-digit code. The match is exact and
    /// case-sensitive, so an unknown or lowercase abbreviation yields 0.
    /// </summary>
    public int codigo_municipio(string uf_)
    {
        int vCodMun = 0;

        switch (uf_)
        {
            case "AC":
                vCodMun = 1200401;
                break;
            case "AL":
                vCodMun = 2704302;
                break;
            case "AP":
                vCodMun = 1600303;
                break;
            case "AM":
                vCodMun = 1302603;
                break;
            case "BA":
                vCodMun = 2927408;
                break;
            case "CE":
                vCodMun = 2304400;
                break;
            case "DF":
                vCodMun = 5300108;
                break;
            case "GO":
                vCodMun = 5208707;
                break;
            case "ES":
                vCodMun = 3205309;
                break;
            case "MA":
                vCodMun = 2111300;
                break;
            case "MT":
                vCodMun = 5103403;
                break;
            case "MS":
                vCodMun = 5002704;
                break;
            case "MG":
                vCodMun = 3106200;
                break;
            case "PA":
                vCodMun = 1501402;
                break;
            case "PB":
                vCodMun = 2507507;
                break;
            case "PR":
                vCodMun = 4106902;
                break;
            case "PE":
                vCodMun = 2611606;
                break;
            case "PI":
                vCodMun = 2211001;
                break;
            case "RJ":
                vCodMun = 3304557;
                break;
            case "RN":
                vCodMun = 2408102;
                break;
            case "RS":
                vCodMun = 4314902;
                break;
            case "RO":
                vCodMun = 1100205;
                break;
            case "RR":
                vCodMun = 1400100;
                break;
            case "SC":
                vCodMun = 4205407;
                break;
            case "SP":
                vCodMun = 3550308;
                break;
            case "SE":
                vCodMun = 2800308;
                break;
            case "TO":
                vCodMun = 1721000;
                break;
        }

        return vCodMun;
    }

    /// <summary>
    /// Maps an uppercase country name written without accents to a fixed numeric code; any other
    /// spelling returns 0. FORMOSA and TAIWAN share one code.
    /// </summary>
    public int codigo_pais(string nome_pais)
    {
         int vCodPais = 0;

        switch (nome_pais)
        {
            case "BRASIL":
                vCodPais = 1058;
                break;
            case "COLOMBIA":
                vCodPais = 1694;
                break;
            case "ARGENTINA":
                vCodPais = 639;
                break;
            case "CHILE":
                vCodPais = 1589;
                break;
            case "PARAGUAI":
                vCodPais = 5860;
                break;
            case "URUGUAI":
                vCodPais = 8451;
                break;
            case "ESPANHA":
                vCodPais = 2453;
                break;
            case "FRANCA":
                vCodPais = 2755;
                break;
            case "ITALIA":
                vCodPais = 3867;
                break;
             case "PORTUGAL":
                vCodPais = 6076;
                break;
             case "REINO UNIDO":
                vCodPais = 6289;
                break;
             case "ESTADOS UNIDOS DA AMERICA":
                vCodPais = 2496;
                break;
             case "CHINA":
                vCodPais = 1600;
                break;
             case "FORMOSA":
                vCodPais =1619 ;
                break;
             case "JAPAO":
                vCodPais = 3999;
                break;
             case "ROMENIA":
                vCodPais = 6700;
                break;
             case "SUICA":
                vCodPais = 7676;
                break;
             case "SUECIA":
                vCodPais = 7641;
                break;
             case "MEXICO":
                vCodPais = 4936;
                break;
             case "EQUADOR":
                vCodPais = 2399;
                break;
             case "TAIWAN":
                vCodPais = 1619;
                break;
             case "PERU":
                vCodPais = 5894;
                break;
             case "AUSTRIA":
                vCodPais = 728;
                break;
             case "DINAMARCA":
                vCodPais = 2321;
                break;
             case "ALEMANHA":
                vCodPais = 230;
                break;
             case "ARABIA SAUDITA":
                vCodPais = 531; 
                break;
             case "HUNGRIA":
                vCodPais = 3557;
                break;
             case "CANADA":
                vCodPais = 1490;
                break;
             case "NORUEGA":
                vCodPais = 5380;
                break;
        }

        return vCodPais;
    }

    /// <summary>
    /// Looks up a certificate in the current user's personal store by exact subject distinguished
    /// name. When one is found it also replaces oCertificado and returns its expiration date as a
    /// string in the current culture's format. Otherwise it returns null and leaves oCertificado
    /// unchanged.
    /// </summary>
    public string retorna_data_validade_certificado(string certificado_SubjectName)
    {
        string validade = null;

        X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
        // OpenExistingOnly makes Open fail rather than create the store when it does not exist.
        store.Open(OpenFlags.OpenExistingOnly);

        X509Certificate2Collection CertCol = store.Certificates;

        // validOnly is false, so an expired certificate is still found and its past expiration
        // date returned.
        X509Certificate2Collection CertSel = CertCol.Find(X509FindType.FindBySubjectDistinguishedName, certificado_SubjectName, false);

        if (CertSel.Count == 0)
        {
        }
        else
        {
            // Side effect: the found certificate becomes the one used by later signing and DefObj
            // calls.
            oCertificado = CertSel[0];
            validade = oCertificado.GetExpirationDateString();
        }

        return validade;
    }

    /// <summary>
    /// Returns the file name between the last backslash and the first occurrence of pFinalArq,
    /// matched without regard to case. For example, envio\123-ped-sit.xml with -ped-sit.xml gives
    /// 123. The suffix is searched from the start of the whole path, so it must not also appear in
    /// a folder name. A path that lacks the suffix makes Substring throw.
    /// </summary>
    public string ExtrairNomeArq(string pPastaArq, string pFinalArq)
    {
        int iIni = 0;
        int iFim = 0;
        for (int i = 0; i < pPastaArq.Length; i++)
        {
            // Each hit moves the loop past that backslash, and the loop ends at the first miss.
            // iFim is left just after the last backslash; a backslash at index 0 alone is not
            // taken.
            iIni = pPastaArq.IndexOf(@"\", i);
            if (iIni > 0)
            {
                i = iIni;
                iFim = iIni + 1;
            }
            else
            {
                break;
            }
        }

        int iFinalArq = pPastaArq.ToUpper().IndexOf(pFinalArq.ToUpper());
        return pPastaArq.Substring(iFim, iFinalArq - iFim);
    }

    /// <summary>
    /// Builds the header text that InvocarObjeto passes as the first argument of its reflected
    /// call. The acessa_sefaz path uses the clients' nfeCabecMsgValue instead.
    /// </summary>
    private string GerarXMLCabecMsg(string pVersaoDados)
    {
        //Cria string do cabeçalho da mensagem
        return @"<nfeCabecMsg xmlns=""http://www.portalfiscal.inf.br/sce/wsdl/nfeStatusServicoNF2""><versaoDados>" + pVersaoDados + "</versaoDados></nfeCabecMsg>";
    }

    /// <summary>
    /// Adds oCertificado, by reflection, to the ClientCertificates collection of any object that
    /// exposes one, so it works across the generated client classes. Any failure, including an
    /// object without that property, is shown in a message box and not rethrown.
    /// </summary>
    private void RelacionarCertObj(object pObjeto)
    {
        try
        { 
            Type oType = pObjeto.GetType();
            // Obtem a propriedade ClientCertificates do objeto
            object oCert = oType.InvokeMember("ClientCertificates", System.Reflection.BindingFlags.GetProperty, null, pObjeto, new object[] { });
            Type oCollection = oCert.GetType();

            // Add certificado no objeto ClientCertificates
            oCollection.InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, oCert, new object[] { oCertificado });
        }
        catch (Exception ex)
        {
            MessageBox.Show("PROBLEMAS NO CERTIFICADO !!!\n\n" + ex.Message, "ERRO NO CERTIFICADO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Deletes files in caminho_ whose names match nome_arq at fixed positions that depend on
    /// tipo_erro. The string cases split nome_arq into two suffixes: for STATUS, -sta -ped-sta
    /// gives -sta from characters 0 to 3 and -ped-sta from 5 to 12. A file is deleted when either
    /// suffix appears at position 15 of its name. Outside ENVIO and CONSULTA, a file name too short
    /// for its Substring throws; the outer catch swallows it and the scan ends without touching the
    /// remaining files.
    /// </summary>
    public void DeletarArqXMLErro(string caminho_,string nome_arq, string tipo_erro)
    {
        try
        {
            // Obtem arquivos xml salvos na pasta de erro
            DirectoryInfo oDir = new DirectoryInfo(caminho_);
            // GetFiles lists only the folder's own files, not those in subfolders such as
            // erros\notas.
            FileInfo[] oFiles = oDir.GetFiles();

            //Verifica se existe arquivos na pasta
            if (oFiles.Length != 0)
            {
                foreach (FileInfo oFile in oFiles)
                {
                    switch (tipo_erro)
                    {
                        case "ENVIO":
                            // ENVIO looks only at 52-character names. It compares the nine
                            // characters starting at position 25 with the zero-padded invoice
                            // number passed in, for example 000000123.
                            if (oFile.Name.Length == 52)
                                if (nome_arq == oFile.Name.Substring(25, 9).PadLeft(9,'0'))
                                    if (oFile.Exists) oFile.Delete();
                            break;
                        case "LOTE":
                            // LOTE compares the first 15 characters with the padded lot number,
                            // which is built the same way as GerarLote's file name.
                            if (nome_arq == oFile.Name.Substring(0, 15).PadLeft(15,'0'))
                                if (oFile.Exists) oFile.Delete();
                            break;
                        case "STATUS":
                            if (nome_arq.Substring(0, 4) == oFile.Name.Substring(15, 4) || nome_arq.Substring(5, 8) == oFile.Name.Substring(15, 8))
                                if (oFile.Exists) oFile.Delete();
                            break;
                        case "RECIBO_PEDIDO":
                            // RECIBO_PEDIDO takes -ped-rec from characters 0 to 7 and -pro-rec
                            // from characters 9 to 16 of nome_arq; the receipt number after them
                            // is not compared.
                            if (nome_arq.Substring(0, 8) == oFile.Name.Substring(15, 8) || nome_arq.Substring(9, 8) == oFile.Name.Substring(15, 8))
                                if (oFile.Exists) oFile.Delete();
                            break;
                        case "RECIBO":
                            // RECIBO compares the first 19 characters of the file name with the
                            // whole of nome_arq.
                            if (nome_arq == oFile.Name.Substring(0, 19))
                                if (oFile.Exists) oFile.Delete();
                            break;
                        case "CANCELAMENTO":
                            // CANCELAMENTO acts only when nome_arq is longer than 43 characters,
                            // and then compares at position 44 of the file name.
                            if (nome_arq.Length > 43)
                                if (nome_arq.Substring(0, 4) == oFile.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == oFile.Name.Substring(44, 8))
                                    if (oFile.Exists) oFile.Delete();
                            break;
                        case "INUTILIZACAO":
                            // INUTILIZACAO compares the two suffixes at position 39 of the file
                            // name.
                            if (nome_arq.Substring(0, 4) == oFile.Name.Substring(39, 4) || nome_arq.Substring(5, 8) == oFile.Name.Substring(39, 8))
                                if (oFile.Exists) oFile.Delete();
                            break;
                        case "CONSULTA":
                            // CONSULTA has its own try, so a name too short for position 44 is
                            // skipped and the loop continues with the next file.
                            try
                            {
                                if (nome_arq.Substring(0, 4) == oFile.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == oFile.Name.Substring(44, 8))
                                    if (oFile.Exists) oFile.Delete();
                            }
                            catch { }
                            break;
                    }
                }
            }
        }
        catch (Exception)
        {
                        
        }
    }

   

    /// <summary>
    /// Writes vStrXmlRetorno to the answer file and records its path in vArqXMLRetorno. With
    /// Tipo_Cancelamento 1 the name comes from the request file: envio\123-ped-sit.xml with
    /// -ped-sit.xml and -sit.xml becomes retorno\123-sit.xml. Otherwise the name is the event
    /// file's name without extension and no folder, so the file lands in the process's current
    /// directory. A file with the same name is overwritten.
    /// </summary>
    private void GravarXmlRetorno(string pFinalArqEnvio, string pFinalArqRetorno)
    {
        //Grava o retorno do webservice
        if (Tipo_Cancelamento == 1)
          vArqXMLRetorno = vPastaXMLRetorno + @"\" + ExtrairNomeArq(vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqRetorno;
        else
          vArqXMLRetorno = System.IO.Path.GetFileNameWithoutExtension(arquivoXML_saida);

        StreamWriter oSW = File.CreateText(vArqXMLRetorno);
        oSW.Write(vStrXmlRetorno);
        oSW.Close();
    }

    /// <summary>
    /// Records a failed call. It first moves the request file into erros, then writes the error
    /// text next to it, named after the request with pFinalArqErro in place of pFinalArqEnvio;
    /// 123-ped-sit.xml, for example, gives erros\123-sit.err. Both names come from vXmlNfeDadosMsg,
    /// so it must still hold the request path.
    /// </summary>
    public void GravarArqErroServico(string pFinalArqEnvio, string pFinalArqErro,string cErro)
    {
        //Move o Arquivo com Erro para a pasta Erro e Altera a extensão para .err
        MoveArqErro(vXmlNfeDadosMsg);
        string cArqErro = path_ + @"nfce\erros\" + ExtrairNomeArq(vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqErro;
        StreamWriter oSW = File.CreateText(cArqErro);
        oSW.Write(cErro);
        oSW.Close();
    }

    /// <summary>
    /// Creates the folder, and any missing parents, when it is absent.
    /// </summary>
    private void CaminhoExiste(string pasta)
    {
        //Verifica se existe a pasta cadastrada, caso não exista cria a pasta
        if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
    }

    /// <summary>
    /// Moves a request file into erros under its own name, deleting an older file of that name
    /// there first. A failed move is ignored and leaves the file where it was. When the erros
    /// folder does not exist, the file is deleted instead.
    /// </summary>
    private void MoveArqErro(string cArquivo)
    {
        FileInfo oFile1 = new System.IO.FileInfo(cArquivo);

        //Move o arquivo para a pasta Erros
        if (Directory.Exists(path_ + @"nfce\erros"))
        {
            string oFile2 = path_ + @"nfce\erros\" + ExtrairNomeArq(cArquivo, ".xml") + ".xml";
            //Exclui o Arquivo na pasta Erros
            if (File.Exists(oFile2))
            {
                FileInfo oExcluir = new System.IO.FileInfo(oFile2);
                if (oExcluir.Exists) oExcluir.Delete();
            }
            //Move o Arquivo
            try
            {
                oFile1.MoveTo(oFile2);
            }
            catch
            { }
        }
        else
        {
            //Exclui o Arquivo enviado
            if (oFile1.Exists) oFile1.Delete();
        }
    }

    /// <summary>
    /// Calls cMetodo on a generated client by reflection, passing the header text and the request
    /// body, and tries up to five times. The first try uses the client's own timeout; from the
    /// second on, Timeout is set to 300000 milliseconds, five minutes. A success saves the answer
    /// and ends the loop. Every failure shows its message, and the fifth also writes an .err file
    /// and returns false. The cVersaoDados parameter hides the field of the same name.
    /// </summary>
    public bool InvocarObjeto(string cVersaoDados, object oServico, string cMetodo, string cFinalArqEnvio, string cFinalArqRetorno)
    {
        // Chama o método do objeto

        bool bRetorno = false;

        string cDadosCabec = GerarXMLCabecMsg(cVersaoDados);

        // Read once before the loop, so every attempt sends the same text; a missing file throws
        // here, before any attempt is made.
        string cDadosMsg = XmlToString(vXmlNfeDadosMsg);

        vStrXmlRetorno = string.Empty;
         
        Type oType = oServico.GetType();

        for (int i = 1; i <= 5; i++)
        {
            try
            {
                if (i == 2)
                {
                    // Aumenta o tempo de Timeout do objeto
                    oType.InvokeMember("Timeout", System.Reflection.BindingFlags.SetProperty, null, oServico, new object[] { 300000 });
                }

                //Chama o método
               vStrXmlRetorno = (string)oType.InvokeMember(
                            cMetodo
                            ,
                            System.Reflection.BindingFlags.InvokeMethod
                            ,
                            null
                            ,
                            oServico
                            ,
                            new object[] 
                                            {
                                                cDadosCabec,
                                                cDadosMsg
                                            }
                            );

                    // Grava o retorno do webservice
                    GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");

                    // Sai da rotina
                    bRetorno = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                // Only the last attempt records the failure on disk; earlier failures just show a
                // message and retry.
                if (i == 5)
                {   //Não consegui consumir o WebService, gravo o erro na pasta de erros e aborto o envio do ws -18 ago 2011

                    GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", ex.ToString());
                    bRetorno = false;
                }
            }

            if (bRetorno == true)
            {
                //Consegui chamar o webservice, sai da rotina
                break;
            }//Fim do if Retorno == true
        }//Fim do For

        return bRetorno;
    }


    /// <summary>
    /// Sends the current request through the client that the last DefObj call prepared, and saves
    /// the answer. tipo N reads vXmlNfeDadosMsg; any other value reads arquivoXML_saida. The file
    /// is parsed and its root element is passed to the client. Success means no exception: if no
    /// branch makes a call, the empty answer is still written and true is returned. Reading and
    /// parsing happen before the try, so a missing or malformed file throws to the caller instead
    /// of producing an .err file.
    /// </summary>
    public bool acessa_sefaz(string tipo_acesso, string cFinalArqEnvio, string cFinalArqRetorno, string tipo)
    {
        bool bRetorno = false;

        ErroRetorno = null;
        // Sets TLS 1.2 for every later HTTPS connection in the process, not only for this call.
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

        //Le o conteúdo do arquivo XML
        string cDadosMsg = "";

        // N covers the status, batch, receipt, voiding and query requests; evento passes E for its
        // event batch.
        if (tipo == "N")
            cDadosMsg = XmlToString(vXmlNfeDadosMsg);
        else
            cDadosMsg = XmlToString(arquivoXML_saida);

        XmlDocument doc = new XmlDocument();
        // Whitespace is kept, so the signed content reaches the client exactly as it was written.
        doc.PreserveWhitespace = true;
        doc.LoadXml(cDadosMsg);

        XmlNode oDadosMsg = null;
        // The client methods receive this root element as their XmlNode argument.
        oDadosMsg = doc.DocumentElement;

        vStrXmlRetorno = string.Empty;
        // One proxy object with empty credentials is assigned to whichever client the branch below
        // uses.
        WebProxy myProxy = new WebProxy();
        myProxy.Credentials = new NetworkCredential(); 

        try
          {
            switch (tipo_acesso)
            {
                case  "STATUS":               
                  // TpEmis 3 uses the fixed SCAN clients, 6 and 7 the contingency clients. Every
                  // other value uses the 4.00 status client, and only when cVersaoDados is "4.00".
                  if (TpEmis == 3)  //SCAN
                  {
                      if (vAmbiente == 1)
                      {//Produção

                        SCAN_StatusP.Proxy = myProxy;
                        // The OuterXml of the returned node becomes the answer text that
                        // GravarXmlRetorno saves.
                        vStrXmlRetorno = SCAN_StatusP.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }
                      else
                      {//Homologação

                        SCAN_StatusH.Proxy = myProxy;
                        vStrXmlRetorno = SCAN_StatusH.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }

                  }
                  else if (TpEmis == 6) //SVC_AN
                  {
                      if (vAmbiente == 1)
                      {
                          SVCR_AN_StatusP.Proxy = myProxy;
                          vStrXmlRetorno = SVCR_AN_StatusP.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }
                      else
                      {
                          SVCR_AN_StatusH.Proxy = myProxy;
                          vStrXmlRetorno = SVCR_AN_StatusH.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }
                  }
                  else if (TpEmis == 7) //SVC_RS
                  {
                      if (vAmbiente == 1)
                      {
                          SVCR_StatusP.Proxy = myProxy;
                          vStrXmlRetorno = SVCR_StatusP.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }
                      else
                      {
                          SVCR_StatusH.Proxy = myProxy;
                          vStrXmlRetorno = SVCR_StatusH.nfeStatusServicoNF2(oDadosMsg).OuterXml;
                      }
                  }
                  else //Normal
                  {
                      if (vAmbiente == 1)
                      {
                          if (cVersaoDados == "4.00")
                          {
                              System.Net.NetworkCredential credentials4 = new System.Net.NetworkCredential();
                              Status400.Proxy = myProxy;
                              Status400.Credentials = credentials4;
                              vStrXmlRetorno = Status400.nfeStatusServicoNF(oDadosMsg).OuterXml;
                          }
                      }
                      else
                      {//Homologação
                          if (cVersaoDados == "4.00")
                          {
                              System.Net.NetworkCredential credentials44 = new System.Net.NetworkCredential();
                              Status400.Proxy = myProxy;
                              Status400.Credentials = credentials44;
                              vStrXmlRetorno = Status400.nfeStatusServicoNF(oDadosMsg).OuterXml;
                          }


                      }
                  }
                    break;
                case "RECEPCAO":
                      // tipo E sends an event through the 4.00 event client; tipo N sends an
                      // authorization batch.
                      if (tipo == "E")
                      {
                          if (vAmbiente == 1)
                          {
                              if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials55 = new System.Net.NetworkCredential();
                                  Recepcao400.Proxy = myProxy;
                                  Recepcao400.Credentials = credentials55;
                                    vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oDadosMsg).OuterXml;
                              }
                          }
                          else
                          {
                              if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials5 = new System.Net.NetworkCredential();
                                  Recepcao400.Proxy = myProxy;
                                  Recepcao400.Credentials = credentials5;
                                  vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oDadosMsg).OuterXml;
                              }

                          }
                      }
                      else //tipo para autorização == "N"
                    {
                        
                        // TpEmis 6 and 7 call their SVC clients only with layout 3.10; with 4.00
                        // those branches make no call.
                        if (TpEmis == 6) //SVC_AN
                          {
                              if (vAmbiente == 1)
                              {
                                  if (cVersaoDados == "3.10")
                                  {
                                      SVCR_AN_AutorizacaoP.Proxy = myProxy;
                                      vStrXmlRetorno = SVCR_AN_AutorizacaoP.nfeAutorizacaoLote(oDadosMsg).OuterXml;
                                  }
                              }
                              else
                              {
                                  if (cVersaoDados == "3.10")
                                  {
                                      SVCR_AN_AutorizacaoH.Proxy = myProxy;
                                      vStrXmlRetorno = SVCR_AN_AutorizacaoH.nfeAutorizacaoLote(oDadosMsg).OuterXml;
                                  }
                              }


                          }
                          else if (TpEmis == 7) //SVC-RS
                          {
                              if (vAmbiente == 1)
                              {
                                  if (cVersaoDados == "3.10")
                                  {
                                      SVCR_AutorizacaoP.Proxy = myProxy;
                                      vStrXmlRetorno = SVCR_AutorizacaoP.nfeAutorizacaoLote(oDadosMsg).OuterXml;
                                  }
                              }
                              else
                              {
                                  if (cVersaoDados == "3.10")
                                  {
                                      SVCR_AutorizacaoH.Proxy = myProxy;
                                      vStrXmlRetorno = SVCR_AutorizacaoH.nfeAutorizacaoLote(oDadosMsg).OuterXml;
                                  }
                              }
                          }
                          else
                          {
                              // In production the 4.00 client is called whatever cVersaoDados is;
                              // in homologation it is called only with 4.00.
                              if (vAmbiente == 1)
                              {
                                  System.Net.NetworkCredential credentials = new System.Net.NetworkCredential();
                                  autorizacao400.Proxy = myProxy;
                                  autorizacao400.Credentials = credentials;
                                  vStrXmlRetorno = autorizacao400.nfeAutorizacaoLote(oDadosMsg).OuterXml;
                              }
                              else
                              {
                                  if (cVersaoDados == "4.00")
                                  {
                                      System.Net.NetworkCredential credentials2 = new System.Net.NetworkCredential();
                                      autorizacao400.Proxy = myProxy;
                                      autorizacao400.Credentials = credentials2;
                                      vStrXmlRetorno = autorizacao400.nfeAutorizacaoLote(oDadosMsg).OuterXml;

                                  }
                              }
                          }
                      }

                    break;
                case "CANCELAMENTO_EVENTO":
               
                         
                          // This case uses only the 4.00 event client, and calls it only when
                          // cVersaoDados is 4.00, whatever TpEmis is.
                          if (vAmbiente == 1)
                          {
                              if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials3 = new System.Net.NetworkCredential();
                                  Recepcao400.Proxy = myProxy;
                                  Recepcao400.Credentials = credentials3;
                                  vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oDadosMsg).OuterXml;
                              }

                          }
                          else
                          {
                              if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials32 = new System.Net.NetworkCredential();
                                  Recepcao400.Proxy = myProxy;
                                  Recepcao400.Credentials = credentials32;
                                  vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oDadosMsg).OuterXml;
                              }

                          }
              

                    break;
                case "INUTILIZACAO":
              
                        // TpEmis 3 uses the SCAN voiding clients. Every other mode, contingency
                        // included, uses the 4.00 client when cVersaoDados is 4.00.
                        if (TpEmis == 3) //SCAN
                        {
                            if (vAmbiente == 1)
                            {
                                SCAN_InutilizacaoP.Proxy = myProxy;
                                vStrXmlRetorno = SCAN_InutilizacaoP.nfeInutilizacaoNF2(oDadosMsg).OuterXml;
                            }
                            else
                            {
                                SCAN_InutilizacaoH.Proxy = myProxy;
                                vStrXmlRetorno = SCAN_InutilizacaoH.nfeInutilizacaoNF2(oDadosMsg).OuterXml;
                            }

                        }
                        else //SVC-AN e SVC-RS
                        {
                            if (vAmbiente == 1)
                            { //Producão

                                if (cVersaoDados == "4.00")
                                {
                                    System.Net.NetworkCredential credentials6 = new System.Net.NetworkCredential();
                                    inutilizacao400.Proxy = myProxy;
                                    inutilizacao400.Credentials = credentials6;
                                    vStrXmlRetorno = inutilizacao400.nfeInutilizacaoNF(oDadosMsg).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    System.Net.NetworkCredential credentials7 = new System.Net.NetworkCredential();
                                    inutilizacao400.Proxy = myProxy;
                                    inutilizacao400.Credentials = credentials7;
                                    vStrXmlRetorno = inutilizacao400.nfeInutilizacaoNF(oDadosMsg).OuterXml;
                                }

                            }
                        }
                    break;
                case "RET_RECEPCAO":
                    // The receipt query has a single path: the 4.00 client, called only with
                    // layout 4.00, whatever TpEmis is.
                    if (cVersaoDados == "4.00")
                    {
                        System.Net.NetworkCredential credentials10 = new System.Net.NetworkCredential();
                        retAutorizacao400.Proxy = myProxy;
                        retAutorizacao400.Credentials = credentials10;
                        vStrXmlRetorno = retAutorizacao400.nfeRetAutorizacaoLote(oDadosMsg).OuterXml;
                    }
                    break;
                case "CONSULTA":
                    // TpEmis 6 uses the SVC-AN query clients. TpEmis 3 and 7 fall into the
                    // ordinary branch, where layout 3.10 picks the code-29 client or ConsultaP and
                    // ConsultaH, and 4.00 picks the 4.00 client.
                    if (TpEmis == 6) //SVC-AN
                   {
                          if (vAmbiente == 1) {
                              SVCR_AN_ConsultaP.Proxy = myProxy;
                              vStrXmlRetorno = SVCR_AN_ConsultaP.nfeConsultaNF2(oDadosMsg).OuterXml;
                          } else {
                              SVCR_AN_ConsultaH.Proxy = myProxy;
                              vStrXmlRetorno = SVCR_AN_ConsultaH.nfeConsultaNF2(oDadosMsg).OuterXml;
                          }
                      }
                      else
                      {
                          if (vAmbiente == 1) {
                              if (cVersaoDados == "3.10") {
                                  if (vUF == 29) {
                                      ConsultaBa.Proxy = myProxy;
                                      // The code-29 client exposes nfeConsultaNF, while the other
                                      // 3.10 query clients use nfeConsultaNF2.
                                      vStrXmlRetorno = ConsultaBa.nfeConsultaNF(oDadosMsg).OuterXml;
                                  } else {
                                      ConsultaP.Proxy = myProxy;
                                      vStrXmlRetorno = ConsultaP.nfeConsultaNF2(oDadosMsg).OuterXml;
                                  }
                              }
                              else if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials8 = new System.Net.NetworkCredential();
                                  Consulta400.Proxy = myProxy;
                                  Consulta400.Credentials = credentials8;
                                  vStrXmlRetorno = Consulta400.nfeConsultaNF(oDadosMsg).OuterXml;
                              }
                          } else {
                              if (cVersaoDados == "3.10") {
                                  if (vUF == 29) {
                                      ConsultaBa.Proxy = myProxy;
                                      vStrXmlRetorno = ConsultaBa.nfeConsultaNF(oDadosMsg).OuterXml;
                                  } else {
                                      ConsultaH.Proxy = myProxy;
                                      vStrXmlRetorno = ConsultaH.nfeConsultaNF2(oDadosMsg).OuterXml;
                                  }
                              }
                              else if (cVersaoDados == "4.00")
                              {
                                  System.Net.NetworkCredential credentials9 = new System.Net.NetworkCredential();
                                  Consulta400.Proxy = myProxy;
                                  Consulta400.Credentials = credentials9;
                                  vStrXmlRetorno = Consulta400.nfeConsultaNF(oDadosMsg).OuterXml;
                              }
                          }
                    }
                    break;
            }

            // Grava o retorno do webservice
            GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");

            // Sai da rotina
            bRetorno = true;
        }//Fim do TRY de tentar enviar mensagem pelo WebService
        catch (Exception ex)
        {
            //Não consegui consumir o WebService, gravo o erro na pasta de erros e aborto o envio do ws -18 ago 2011

            GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", ex.ToString());
            bRetorno = false;
            ErroRetorno = ex.Message;
            // When the message contains that specific engine phrase, the user sees an
            // out-of-service notice instead; ErroRetorno still keeps the raw message.
            if(ex.Message.Contains("The AXIS engine could not find a target"))
                MessageBox.Show("O servidor do SEFAZ está fora do ar, tente novamente mais tarde!");
            else
                MessageBox.Show(ex.Message);
        }
        

        return bRetorno;
    }
    
   /// <summary>
   /// Option M moves cArquivo into caminho_\&lt;current yyyyMM&gt;, creating that folder when
   /// needed and replacing a file of the same name there. Option D deletes the file, and any other
   /// option does nothing. For example, envio\123-ped-inu.xml moved with vPastaXMLEnviados ends up
   /// in enviados\&lt;cnpj&gt;\&lt;yyyyMM&gt;\123-ped-inu.xml. A failed move throws to the caller.
   /// </summary>
   public void MoveDeleteArq(string caminho_,string cArquivo, string cOpcao)
    {
        FileInfo oFile1 = new System.IO.FileInfo(cArquivo);

        if (cOpcao == "M")
        {
            // Folder named by the current year and month in six digits, the six-character form
            // that OrganizarPastas recognizes.
            string pasta_data = caminho_ + @"\" + DateTime.Now.ToString("yyyyMM");


            if (!Directory.Exists(pasta_data))
            {
                //Cria o diretório  
                
                Directory.CreateDirectory(pasta_data);
            }
            //Move o arquivo para a pasta 
            if (Directory.Exists(pasta_data))
            {

                // The file keeps its own name; ExtrairNomeArq needs .xml in the path to find it.
                string oFile2 = pasta_data + @"\" + ExtrairNomeArq(cArquivo, ".xml") + ".xml";

                //Exclui o Arquivo na pasta
                if (File.Exists(oFile2))
                {
                    FileInfo oExcluir = new System.IO.FileInfo(oFile2);
                    if (oExcluir.Exists) oExcluir.Delete();
                }
                //Move o Arquivo
                oFile1.MoveTo(oFile2);
            }
            else
            {
            }
        }

        else if (cOpcao == "D")
        {
            //Exclui o Arquivo enviado
            if (oFile1.Exists) oFile1.Delete();
        }
    }

   /// <summary>
   /// Sends a status request and returns the text of the first xMotivo element in the answer, or a
   /// fixed retry message when no answer file exists. The answer file is deleted after reading, so
   /// a call leaves nothing behind in retorno.
   /// </summary>
   public string VerStatusServico()
    {

        string cRetorno = "Ocorreu uma falha ao tentar obter a situação do serviço. Aguarde um momento e tente novamente.";

        // Criar o arquivo XML do pedido do status do web service
        vXmlNfeDadosMsg = CriarArqXMLStatusServico();

        // Invocar o objeto do WebService do status do web service
        StatusServico();

        //Verifica se o arquivo de retorno do status existe
        if (File.Exists(vArqXMLRetorno))
        {
            //Le o XML do arquivo de retorno do status
            XmlTextReader rtxtRetorno = new XmlTextReader(vArqXMLRetorno);
            // DTDs in the answer are ignored rather than processed.
            rtxtRetorno.DtdProcessing = DtdProcessing.Ignore;

            while (rtxtRetorno.Read())
            {
                if (rtxtRetorno.NodeType == XmlNodeType.Element)
                {
                    //Verifica se é a tag do motivo da resposta do status
                    if (rtxtRetorno.Name == "xMotivo")
                    {
                        // Moves to the element's text node, whose value is the motive; an empty
                        // xMotivo would yield the end tag's empty value instead.
                        rtxtRetorno.Read();
                        cRetorno = rtxtRetorno.Value;
                        break;
                    }
                }
            }
            rtxtRetorno.Close();

            //Excluir o arquivo de retorno do status
            FileInfo excluirRetorno = new System.IO.FileInfo(vArqXMLRetorno);
            if (excluirRetorno.Exists) excluirRetorno.Delete();
        }//Fim do Verifica se o arquivo de retorno do status existe

        //Retorna o motivo da resposta do status
        return cRetorno;
    }


    /// <summary>
    /// Writes a consStatServ request carrying vAmbiente and vUF to envio, named by the current time
    /// to the second plus -ped-sta.xml. Two requests in the same second share a name, and the
    /// second overwrites the first.
    /// </summary>
    private string CriarArqXMLStatusServico()
    {//Cria arquivo XML de status do Serviço

        string cDadosServ = @"<?xml version=""1.0"" encoding=""UTF-8""?><consStatServ versao=""" + cVersaoDados + @""" xmlns=""http://www.portalfiscal.inf.br/nfe""><tpAmb>" + vAmbiente.ToString() + "</tpAmb><cUF>" +
                           vUF.ToString() + "</cUF><xServ>STATUS</xServ></consStatServ>";

        string cArquivo = vPastaXMLEnvio + @"\" + System.DateTime.Now.ToString("yyyyMMddThhmmss") + "-ped-sta.xml";

        //Salvar o arquivo XML
        StreamWriter oSW = File.CreateText(cArquivo);
        oSW.Write(cDadosServ);
        oSW.Close();

        //Retorna a variável
        return cArquivo;
    }

    /// <summary>
    /// Prepares the status client and sends the request. On success it deletes the request file and
    /// clears the status error files; on failure acessa_sefaz has already moved the request to
    /// erros. vXmlNfeDadosMsg must point at a status request, as VerStatusServico arranges.
    /// </summary>
    public void StatusServico()
    {
        DefObjStatusServico();
        //Envia a solicitação e salva o arquivo de retorno
        if (acessa_sefaz("STATUS", "-ped-sta", "-sta", "N"))
        {
            //Renomeia o arquivo XML
            MoveDeleteArq(vPastaXMLEnvio,vXmlNfeDadosMsg, "D");
            // DeletarArqXMLErro splits -sta -ped-sta into the two suffixes it looks for at
            // position 15 of file names.
            DeletarArqXMLErro(vPastaXMLErro, "-sta -ped-sta", "STATUS");
        }
    }

    /// <summary>
    /// Builds and sends the batch. On success it files the invoice XML and the batch under their
    /// yyyyMM folders and clears the related error files. The invoice file name and number come
    /// from the static fields of the screen named in Formulario (Nt_02_00 or Nt_08_00), so those
    /// must describe the same invoice as string_xml.
    /// </summary>
    public void Recepcao(string string_xml, int numero_lote,string Formulario)
    {
        //Gera o arquivo para ser enviado e atribui a variável de envio
        GerarLote(string_xml, numero_lote);
        // Configures the authorization client after the batch file exists and before the send.
        DefObjRecepcao();

        //Envia a solicitação e salva o arquivo de retorno
        if (acessa_sefaz("RECEPCAO", "-env-lot", "-rec", "N"))
        {
            //Renomeia o arquivo XML

            // A NFC-e também é emitida pela tela de pedidos (Nt_02_00): a chave e o número vêm da
            // tela informada em Formulario.
            string chave_tela = Formulario == "Nt_02_00" ? Nt_02_00.nt_02_00.chave_acesso : Nt_08_00.nt_08_00.chave_acesso;
            int numero_tela = Formulario == "Nt_02_00" ? Nt_02_00.nt_02_00.numero_nota : Nt_08_00.nt_08_00.numero_nota;
            // Moves the invoice file, named <access key>-nfce.xml in envio, into enviados under
            // the current year-month folder. A missing file makes MoveTo throw out of Recepcao.
            MoveDeleteArq(vPastaXMLEnviados, vPastaXMLEnvio + @"\" + chave_tela + "-nfce.xml", "M");
            // Removes stored error copies in erros\notas whose ENVIO-style name carries this
            // nine-digit number.
            DeletarArqXMLErro(vPastaXMLErro + @"\notas", numero_tela.ToString().PadLeft(9, '0'), "ENVIO");

            //Move o arquivo Lote salvo na pasta Lotes
            MoveDeleteArq(vPastaXMLLotes, vXmlNfeDadosMsg, "M");
            // Then clears lot errors that carry the same 15-digit lot number as the batch file.
            DeletarArqXMLErro(vPastaXMLErro, numero_lote.ToString().PadLeft(15, '0'), "LOTE");
        }
        else
        {
            MoveArqErro(vXmlNfeDadosMsg);
        }
    }

    /// <summary>
    /// Asks for the processing result of a receipt number. It writes
    /// envio\&lt;recibo&gt;-ped-rec.xml and sends it through the receipt client; with the suffixes
    /// -ped-rec and -pro-rec, the answer is saved as retorno\&lt;recibo&gt;-pro-rec.xml when
    /// Tipo_Cancelamento is 1. On success the request file is deleted and matching error files are
    /// cleared.
    /// </summary>
    public void RetRecepcao(string recibo_)
    {

        //Solicita a consulta
        vXmlNfeDadosMsg = CriarArqXMLRetRecepcao(recibo_);
        DefObjRetRecepcao();

        //Envia a solicitação e salva o arquivo de retorno
        if (acessa_sefaz("RET_RECEPCAO", "-ped-rec", "-pro-rec", "N"))
        {
            //Renomeia o arquivo XML
            MoveDeleteArq(vPastaXMLEnvio,vXmlNfeDadosMsg, "D");
            // The nome_arq passed here starts with -ped-rec -pro-rec, so the RECIBO_PEDIDO case
            // can split it at fixed positions; the receipt part is not compared.
            DeletarArqXMLErro(vPastaXMLErro, "-ped-rec -pro-rec " + recibo_ + "-rec", "RECIBO_PEDIDO");
        }
    }

    /// <summary>
    /// Builds the consReciNFe request; any version other than 3.10 is sent as 4.00.
    /// </summary>
    private string CriarArqXMLRetRecepcao(string recibo_)
    {//Cria arquivo XML de Consulta do Recibo do lote de envio

        //Definição do tipo de arquivo depedendo da versão do layout
        string cDadosRec = "";
        string cArquivo = vPastaXMLEnvio + @"\" + recibo_ + "-ped-rec.xml";

        if (cVersaoDados == "3.10")
            cDadosRec = @"<?xml version=""1.0"" encoding=""UTF-8""?><consReciNFe versao=""3.10"" xmlns=""http://www.portalfiscal.inf.br/nfe""><tpAmb>" + vAmbiente.ToString() + "</tpAmb><nRec>" + recibo_ + "</nRec></consReciNFe>";
        else
            cDadosRec = @"<?xml version=""1.0"" encoding=""UTF-8""?><consReciNFe versao=""4.00"" xmlns=""http://www.portalfiscal.inf.br/nfe""><tpAmb>" + vAmbiente.ToString() + "</tpAmb><nRec>" + recibo_ + "</nRec></consReciNFe>";

        //Salvar o arquivo XML
        StreamWriter oSW = File.CreateText(cArquivo);
        oSW.Write(cDadosRec);
        oSW.Close();

        //Retorna a variável
        return cArquivo;
    }

    /// <summary>
    /// Writes text to envio\&lt;key&gt;_110111-procEventoNFe.xml and returns that path. The name
    /// carries 110111 whatever the event type, and a second call for the same key overwrites the
    /// first file.
    /// </summary>
    private string CriarArqXMLEvento(string xChave, string conteudo)
    {//Cria arquivo XML do evento
        //Cria pastas caso não existam
        CaminhoExiste(vPastaXMLEnvio);

        string cArquivo = vPastaXMLEnvio + @"\" + xChave + @"_110111-procEventoNFe.xml";
        StreamWriter oSW = File.CreateText(cArquivo);
        oSW.Write(conteudo);
        oSW.Close();

        //Retorna a variável
        return cArquivo;
    }

    /// <summary>
    /// Builds, signs and sends an event for one access key: 110110 makes a correction letter, and
    /// 110111 a cancellation with protocol and justification. The event is written and signed in
    /// its own file, then that file is overwritten with the envEvento batch holding the signed
    /// event, and the batch is sent with tipo E. Here vXmlNfeDadosMsg holds event XML text rather
    /// than a path. Results go to ErroRetorno and sucesso_cancelamento_eventos; retorno_evento
    /// reads the answer afterwards.
    /// </summary>
    public void evento(string chave_acesso, int nSeqEvento, string tpEvento, string mensagem, string cnpj_cpf, string protocolo)
    {
        try
        {
            if (cVersaoDados == "3.10")
                cVersaoDados_eventos = "1.00";
            else
            {
                cVersaoDados_eventos = "1.00";
            }

            // The event Id is ID, the six-digit event type, the trimmed key and the sequence
            // padded to two digits. For example, 110111, a 44-digit key and sequence 1 give
            // ID110111<key>01, which is 54 characters.
            string xId = "ID";
            xId += tpEvento;
            xId += chave_acesso.Trim();
            xId += nSeqEvento.ToString().PadLeft(2, '0');
            // Accents are removed before the text is placed in xCorrecao or xJust.
            mensagem = padrao.utilitarios.RemoverAcentos(mensagem);

            MemoryStream ms = new MemoryStream();
            XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8);
            xtw.WriteStartDocument();

            xtw.WriteStartElement("evento");
            xtw.WriteAttributeString("versao", cVersaoDados_eventos.Trim());
            xtw.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

            xtw.WriteStartElement("infEvento");
            xtw.WriteAttributeString("Id", xId);

            xtw.WriteElementString("cOrgao", vUF.ToString());

            xtw.WriteElementString("tpAmb", vAmbiente.ToString());

            // Exactly 11 characters after trimming are written as a CPF; any other length is
            // written as a CNPJ.
            if (cnpj_cpf.Trim().Length == 11)
                xtw.WriteElementString("CPF", cnpj_cpf.Trim());
            else
                xtw.WriteElementString("CNPJ", cnpj_cpf.Trim());

            // Local clock time with a fixed -03:00 offset, changed to -02:00 when the local time
            // zone reports daylight saving time at this moment.
            string dhEvento = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-03:00";

            try
            {
                if (System.DateTime.Now.IsDaylightSavingTime())
                {
                    dhEvento = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                }
            }
            catch { }

            xtw.WriteElementString("chNFe", chave_acesso.Trim());
            xtw.WriteElementString("dhEvento", dhEvento);
            xtw.WriteElementString("tpEvento", tpEvento);
            xtw.WriteElementString("nSeqEvento", nSeqEvento.ToString());
            xtw.WriteElementString("verEvento", cVersaoDados_eventos);

            xtw.WriteStartElement("detEvento");
            xtw.WriteAttributeString("versao", cVersaoDados_eventos);
            // Only 110110 and 110111 get details; any other type leaves detEvento holding just its
            // version attribute.
            if (tpEvento == "110110")
            {
                xtw.WriteElementString("descEvento", "Carta de Correcao");
                xtw.WriteElementString("xCorrecao", mensagem.Trim().Replace(Environment.NewLine, " "));
                string xCondUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
                xtw.WriteElementString("xCondUso", xCondUso);
            }
            else if (tpEvento == "110111")
            {
                xtw.WriteElementString("descEvento", "Cancelamento");
                xtw.WriteElementString("nProt", protocolo);
                xtw.WriteElementString("xJust", mensagem.Trim().Replace(Environment.NewLine, " "));
            }

            xtw.WriteEndElement();

            xtw.WriteEndElement();

            xtw.WriteEndElement();

            xtw.Flush();

            // Encoding.UTF8 makes the writer emit a byte order mark; the reader detects and drops
            // it, so the string starts with the XML declaration.
            StreamReader sr = new StreamReader(ms, Encoding.UTF8, true);
            // Rewinds the stream after the writer flushed, so ReadToEnd returns the whole
            // document; the reader has not read anything before this seek.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            vXmlNfeDadosMsg = sr.ReadToEnd();

            string result = vXmlNfeDadosMsg;

            //Geração do arquivo da Cancelamento
            arquivoXML_saida = CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

            //Assinar a mensagem
            Assinar(arquivoXML_saida, "infEvento", oCertificado);

            // vResultado is the result of Assinar. A nonzero value stops here with the signing
            // message in ErroRetorno, and nothing is sent.
            if (vResultado != 0)
                ErroRetorno = "Problemas ao assinar XML !!! " + vResultadoString;
            else
            {
                // Strips either form of the XML declaration, so the event text can be embedded in
                // another document.
                vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");

                xml_evento = vXmlNfeDadosMsg;

                // The batch carries lot 1 on every call, padded to 000000000000001.
                int vIdLote = 1;

                    string xml_for_signing = @"<?xml version=""1.0"" encoding=""UTF-8""?>";
                    xml_for_signing += @"<envEvento xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""" + cVersaoDados_eventos.Trim() + @""">";
                    xml_for_signing += @"<idLote>" + vIdLote.ToString().PadLeft(15, '0') + "</idLote>";
                    // vXMLStringAssinado comes from the signed document's OuterXml, which keeps
                    // the lowercase utf-8 declaration written by XmlTextWriter. Removing it lets
                    // the signed event sit inside envEvento.
                    xml_for_signing += vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    xml_for_signing += @"</envEvento>";

                    //Geração do arquivo da NFC-E

                    arquivoXML_saida = CriarArqXMLEvento(chave_acesso, xml_for_signing);

                // Still the result of Assinar, already known to be zero on this branch.
                if (vResultado == 0)
                {

                    //SOLICITAÇÃO DO EVENTO
                    DefObjRecepcaoEventoServico();

                    //Envia a solicitação e salva o arquivo de retorno
                    if (acessa_sefaz("CANCELAMENTO_EVENTO", "-ped-can", "-can", "E"))
                    {
                        // Clears cancellation error files; the flag set next tells retorno_evento
                        // that there is an answer to read.
                        DeletarArqXMLErro(vPastaXMLErro, "-can -ped-can", "CANCELAMENTO");
                        sucesso_cancelamento_eventos = true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception while building, signing or sending marks the event as failed and is
            // shown to the user.
            ErroRetorno = "Problemas ao criar arquivo XML !!!\n\n[Erro]\n" + ex.Message;
            MessageBox.Show(ErroRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            sucesso_cancelamento_eventos = false;
        }


    }

    /// <summary>
    /// Reads the answer that evento left in vStrXmlRetorno. It acts only while
    /// sucesso_cancelamento_eventos is true and clears that flag first, so only an accepted event
    /// (cStat 135 or 155) leaves it true. For accepted events and for 501, it writes a
    /// procEventoNFe file, the signed event followed by the authority's event result, to
    /// enviados\&lt;yyyyMM&gt;\&lt;vArqXMLRetorno&gt;.xml. Rejections store the reason in the nota
    /// table; empresa_id must parse as a number.
    /// </summary>
    public void retorno_evento(string empresa_id)
    {//Retorna XML do eventos

        if (cVersaoDados == "3.10")
            cVersaoDados_eventos = "1.00";
        else
        {
            cVersaoDados_eventos = "1.00";
        }

        try
        {
            if (sucesso_cancelamento_eventos)
            {
                // Reset first, so any exception or rejection below leaves the flag false.
                sucesso_cancelamento_eventos = false;

                if (!string.IsNullOrEmpty(vStrXmlRetorno))
                {
                    string motivo_nota = null;
                    string motivo = "";

                    comandos_sql oo = new comandos_sql();
                    DataSet ds1 = new DataSet();
                    XmlTextReader xmlLeitura1 = new XmlTextReader(new System.IO.StringReader(vStrXmlRetorno.Trim()));
                    xmlLeitura1.DtdProcessing = DtdProcessing.Ignore;
                    // DataSet.ReadXml turns nested elements into tables: retEnvEvento holds the
                    // batch-level cStat and xMotivo, and infEvento the per-event result.
                    ds1.ReadXml(xmlLeitura1);

                    // A batch refused as a whole (215, schema) has no infEvento: its own xMotivo
                    // is the answer.
                    if (!ds1.Tables.Contains("infEvento"))
                        ErroRetorno = ds1.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString();
                    else if (ds1.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135" || ds1.Tables["infEvento"].Rows[0]["cStat"].ToString() == "155")
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(vStrXmlRetorno.Trim());
                        // Takes the seventh child node of the answer root by position, so it
                        // depends on the answer keeping its elements in layout order. The default
                        // whitespace handling keeps indentation from counting as children.
                        string valor = doc.DocumentElement.ChildNodes[6].OuterXml;

                        //Atualiza o arquivo XML de Retorno
                        string concatena = "";
                        concatena = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>";
                        concatena += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                        // The signed event comes from vXMLStringAssinado, so no other signing may
                        // happen between evento and this call.
                        concatena += vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                        concatena += valor;
                        concatena += "</procEventoNFe>";
                       
                        motivo = ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();

                        CaminhoExiste(vPastaXMLEnvio);

                        // The raw answer is saved here briefly and deleted further down.
                        string oFile2 = vPastaXMLEnvio + @"\110111-.xml";

                        doc.Save(oFile2);

                        //Verifica se o caminho de envio existe, caso não exista cria o caminho
                        CaminhoExiste(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM"));

                        // This path is valid only when vArqXMLRetorno is a bare name, which
                        // GravarXmlRetorno produces when Tipo_Cancelamento is not 1.
                        StreamWriter oSW1 = File.CreateText(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM") + @"\" + vArqXMLRetorno + ".xml");
                        oSW1.Write(concatena);
                        oSW1.Close();
                        //Fim
                        try
                        {
                            // Deletes the temporary copy, a same-named file in envio and the
                            // answer file written by GravarXmlRetorno; failures are ignored.
                            File.Delete(oFile2);
                            File.Delete(vPastaXMLEnvio + @"\" + vArqXMLRetorno + @".xml");
                            File.Delete(vArqXMLRetorno);
                        }
                        catch
                        {}
                        
                        sucesso_cancelamento_eventos = true;
                    }
                    else if (ds1.Tables["infEvento"].Rows[0]["cStat"].ToString() == "501")
                    {

                         XmlDocument doc = new XmlDocument();
                     
                        doc.LoadXml(vStrXmlRetorno.Trim());
                        // Same extraction as in the accepted case; a 501 answer is filed the same
                        // way but reported as a failure.
                        string valor = doc.DocumentElement.ChildNodes[6].OuterXml;

                        //Atualiza o arquivo XML de Retorno
                        string concatena = "";
                        concatena = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>";
                        concatena += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                        concatena += vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                        concatena += valor;
                        concatena += "</procEventoNFe>";

                         motivo = ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();

                        CaminhoExiste(vPastaXMLEnvio);

                        string oFile2 = vPastaXMLEnvio + @"\110111-.xml";

                        doc.Save(oFile2);

                        //Verifica se o caminho de envio existe, caso não exista cria o caminho
                        CaminhoExiste(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM"));

                        StreamWriter oSW1 = File.CreateText(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM") + @"\" + vArqXMLRetorno + ".xml");
                        oSW1.Write(concatena);
                        oSW1.Close();
                        //Fim
                        try
                        {
                            File.Delete(oFile2);
                            File.Delete(vPastaXMLEnvio + @"\" + vArqXMLRetorno + @".xml");
                            File.Delete(vArqXMLRetorno);
                        }
                        catch
                        { }

                        sucesso_cancelamento_eventos = false;
                        // ErroRetorno takes the batch-level reason from retEnvEvento, while the
                        // message box below shows the event-level one.
                        ErroRetorno = "Cancelamento fora do prazo!  Não foi possível processar o Evento !!!\n\n[Motivo]\n" + ds1.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString();
                        //Atualização das tabelas caso tenha erro
                        var nota_ = Convert.ToInt32(ds1.Tables["infEvento"].Rows[0]["chNFe"].ToString().Substring(25, 9));

                        // Stores the authority's reason on the matching nota row. Single quotes in
                        // the reason are doubled so they stay inside the SQL string literal.
                        motivo_nota = "UPDATE nota SET motivo_erro_retorno_nfe ='" + ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + Convert.ToInt64(empresa_id.Trim()).ToString() + " AND uso = 21 AND modelo_nota = 21  AND nota=" + nota_.ToString();
                        
                        oo.RetornaUpdate(motivo_nota);

                        //Fim
                        MessageBox.Show("A nota não pode ser cancelada pelo seguinte motivo: Cancelamento fora do prazo!\n Mensagem do SEFAZ: "+ ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (ds1.Tables["infEvento"].Rows[0]["cStat"].ToString() == "573")
                    {
                        // 573 reports a duplicate event; the flag stays false and only ErroRetorno
                        // is set.
                        sucesso_cancelamento_eventos = false;
                        ErroRetorno = "Duplicidade do Evento!";
                    }

                    else if (ds1.Tables["infEvento"].Rows[0]["cStat"].ToString() == "573")
                    {
                        sucesso_cancelamento_eventos = false;
                        ErroRetorno = "Nota já cancelada pelo SEFAZ!";
                    }
                    else
                    {
                        // Any other cStat stores the reason on the row whose number is read from
                        // the Ge_81_00 search box, so that form instance must exist with a number
                        // typed in. This UPDATE filters uso 6 and modelo_nota 9, whereas the 501
                        // one filters uso 21 and modelo_nota 21.
                        motivo_nota = "UPDATE nota SET motivo_erro_retorno_nfe ='" + ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + Convert.ToInt64(empresa_id.Trim()).ToString() + " AND uso = 6 AND modelo_nota = 9  AND nota=" + Convert.ToInt64(Ge_81_00.frmGe_81_00.masked_buscarnota.Text.Trim()).ToString();
                        oo.RetornaUpdate(motivo_nota);
                        sucesso_cancelamento_eventos = false;
                        MessageBox.Show("A nota não pode ser cancelada pelo seguinte motivo: "+ds1.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
        }
        catch (Exception ex)
        {
            // Any failure, such as an answer without the expected tables or a non-numeric
            // empresa_id, is reported and leaves the event marked as failed.
            sucesso_cancelamento_eventos = false;
            MessageBox.Show("Retorno Cancelamento! "+ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Voids a range of invoice numbers. It writes the inutNFe request, signs its infInut element
    /// in the file, and sends it only when signing succeeded. On success, matching error files are
    /// cleared and the request is filed under enviados; a signing failure writes an .err file with
    /// the message and code instead.
    /// </summary>
    public void inutilizacao(string chave_, string serie_, string nota_inicial, string nota_final, string justificativa_)
    {
        //Cria o arquivo XML da inutilização
        
        vXmlNfeDadosMsg = CriarArqXMLInutilizacao(chave_,serie_, nota_inicial, nota_final, justificativa_);
        

        // Assinar o arquivo XML da inutilização
        Assinar(vXmlNfeDadosMsg, "infInut", oCertificado);

        if (vResultado == 0)
        {
            //Envia a solicitação de Inutilização e Salva a resposta de Inutilzação"

            DefObjInutilizacao();

            if (acessa_sefaz("INUTILIZACAO", "-ped-inu", "-inu", "N"))
            {
                DeletarArqXMLErro(vPastaXMLErro, "-inu -ped-inu", "INUTILIZACAO");
                // The signed request itself is what is kept in enviados, under the current
                // year-month folder.
                MoveDeleteArq(vPastaXMLEnviados,vXmlNfeDadosMsg, "M");
            }
        }//Fim do Verifica se conseguiu assinar a mensagem
        else
        {
          //Existe erro na Assinatura da Mensagem, gravar na Pasta e Renomear o Arquivo para .err

            GravarArqErroServico("-ped-inu.xml", "-inu.err", vResultadoString + " (" + vResultado.ToString() + ")"); 
        }
    }

    /// <summary>
    /// Builds the inutNFe text. The Id is ID plus the given key, ano is the current two-digit year,
    /// CNPJ comes from the settings and mod is fixed at 65. Series and numbers go through
    /// Convert.ToInt32, so 001 becomes 1 and non-numeric text throws FormatException. The file is
    /// named after the key without its ID prefix.
    /// </summary>
    private string CriarArqXMLInutilizacao(string xChave, string xSerie, string xNotaInicial, string xNotaFinal, string xJustificativa)
    {//Cria arquivo XML de inutilização

        //Verifica o ano
        System.DateTime Ano = System.DateTime.Now;

        xChave = "ID" + xChave.Trim();

        //Definição do tipo de arquivo depedendo da versão do layout
        string cDadosInut = @"<?xml version=""1.0"" encoding=""UTF-8""?><inutNFe xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""" + cVersaoDados + "\"><infInut Id=\"" + xChave.Trim() + "\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>INUTILIZAR</xServ><cUF>" + vUF.ToString().Trim() + "</cUF><ano>" + Ano.ToString("yy").Trim() + "</ano><CNPJ>" + Mestre.Properties.Settings.Default.SettingCnpj.Trim() + "</CNPJ><mod>65</mod><serie>" + Convert.ToInt32(xSerie).ToString().Trim() + "</serie><nNFIni>" +
        Convert.ToInt32(xNotaInicial).ToString().Trim() + "</nNFIni><nNFFin>" + Convert.ToInt32(xNotaFinal).ToString().Trim() + "</nNFFin><xJust>" + xJustificativa.Trim() + "</xJust></infInut></inutNFe>";


        // Substring(2) removes the ID prefix just added, so the file is named <key>-ped-inu.xml.
        string cArquivo = vPastaXMLEnvio + @"\" + xChave.Substring(2) + "-ped-inu.xml";


        //Salvar o arquivo XML
        StreamWriter oSW = File.CreateText(cArquivo);
        oSW.Write(cDadosInut);
        oSW.Close();

        //Retorna a variável
        return cArquivo;
    }

    /// <summary>
    /// Asks for an invoice's current situation by access key. It writes
    /// envio\&lt;key&gt;-ped-sit.xml and sends it; on success it clears query error files and
    /// deletes the request. The answer is kept as retorno\&lt;key&gt;-sit.xml when
    /// Tipo_Cancelamento is 1.
    /// </summary>
    public void Consulta(string chave_)
    {

        // Criar o arquivo XML da consulta da NF-E
        vXmlNfeDadosMsg = CriarArqXMLConsulta(chave_);

        //Invocar o objeto do WebService de Consulta da NF-E
        DefObjConsulta();

        //Envia a solicitação e salva o arquivo de retorno
        if (acessa_sefaz("CONSULTA", "-ped-sit", "-sit", "N"))
        {
            //Renomeia o arquivo XML

            DeletarArqXMLErro(vPastaXMLErro, "-sit -ped-sit", "CONSULTA");
            MoveDeleteArq(vPastaXMLEnvio,vXmlNfeDadosMsg, "D");
        }

    }

    /// <summary>
    /// Builds consSitNFe with the trimmed key and vAmbiente for layouts 3.10 and 4.00, then saves
    /// it as envio\&lt;key&gt;-ped-sit.xml.
    /// </summary>
    private string CriarArqXMLConsulta(string xChave)
    { //Cria arquivo XML de consulta da NF-E

        string cDadosCons="";
        //Definição do tipo de arquivo depedendo da versão do layout
        if (cVersaoDados == "3.10")
        {
            cDadosCons = @"<?xml version=""1.0"" encoding=""UTF-8""?><consSitNFe xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""3.10""><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + xChave.Trim() + "</chNFe></consSitNFe>";
        }
        else if (cVersaoDados == "4.00")
        {
            cDadosCons = @"<?xml version=""1.0"" encoding=""UTF-8""?><consSitNFe xmlns=""http://www.portalfiscal.inf.br/nfe"" versao=""4.00""><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + xChave.Trim() + "</chNFe></consSitNFe>";
        }
        //Salvar o arquivo XML
        string cArquivo = vPastaXMLEnvio + @"\" + xChave.Trim() + @"-ped-sit.xml";

        StreamWriter oSW = File.CreateText(cArquivo);
        oSW.Write(cDadosCons);
        oSW.Close();

        //Retorna a variável
        return cArquivo;
    }

    /// <summary>
    /// Shows a single-selection dialog of the current user's certificates, filtered by the
    /// digital-signature key usage, and stores the choice in oCertificado. When nothing is chosen
    /// it shows a warning, returns false and leaves oCertificado with its previous value.
    /// </summary>
    public bool SelecionarCertificado()
    {
        bool bRetorno;
        X509Certificate2 oX509Cert = new X509Certificate2();
        X509Store oX509Store = new X509Store("MY",StoreLocation.CurrentUser);
        oX509Store.Open(OpenFlags.OpenExistingOnly | OpenFlags.ReadOnly);

        X509Certificate2Collection oX509Col = oX509Store.Certificates;
        X509Certificate2Collection oCertDigVal = oX509Col.Find(X509FindType.FindByTimeValid, System.DateTime.Now, false);
        X509Certificate2Collection oCertSignAlg = oX509Col.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
        X509Certificate2Collection oCertCol = X509Certificate2UI.SelectFromCollection(oCertSignAlg, "Certificado(s) Digital(is) disponível(is)", "Selecione o certificado digital para uso no aplicativo", X509SelectionFlag.SingleSelection);

        if (oCertCol.Count == 0)
        {
            string cTextoMensagem = "Nenhum certificado digital foi selecionado ou o certificado selecionado está com problemas.";
            MessageBox.Show(cTextoMensagem, "Advertência", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            bRetorno = false;
        }
        else
        {
            oX509Cert = oCertCol[0];
            oCertificado = oX509Cert;
            bRetorno = true;
        }

        return bRetorno;
    }

    /// <summary>
    /// Signs the element named pUri in a file with an enveloped XML-DSig signature, then writes the
    /// result back to the same file and to vXMLStringAssinado. The certificate is looked up again
    /// in the current user's store by pCertificado's subject, so it must be installed there. The
    /// outcome goes to vResultado and vResultadoString rather than to exceptions, although reading
    /// the file before the try can still throw.
    /// </summary>
    public void Assinar(string pArqXMLAssinar, string pUri, X509Certificate2 pCertificado)
    {
        //Assinar o arquivo XML

        //Carregar o arquivo a ser assinado
        System.IO.StreamReader arqXML = System.IO.File.OpenText(pArqXMLAssinar);
        string strXML = arqXML.ReadToEnd();
        arqXML.Close();

        //Estado inicial do resultado da operação
        vResultado = 0;
        vResultadoString = "Assinatura realizada com sucesso";

        try
        {
            string subjectname = "";
            if (pCertificado != null)
            {//Retorna os dados do Certificado

                subjectname = pCertificado.Subject.ToString();
            }

            //Selecionar o certificado para uso na assinatura
            X509Certificate2 x509Cert = new X509Certificate2();
            X509Store x509Store = new X509Store("MY", StoreLocation.CurrentUser);
            x509Store.Open(OpenFlags.OpenExistingOnly);


            X509Certificate2Collection x509Col = x509Store.Certificates;
            // Exact subject match; the signing key comes from the store's copy, not from the
            // object passed in.
            X509Certificate2Collection collection = x509Col.Find(X509FindType.FindBySubjectDistinguishedName, subjectname, false);

            // Code 2: no certificate in the store has that exact subject.
            if (collection.Count == 0)
            {
                vResultado = 2;
                vResultadoString = "Problemas no certificado digital";
            }
            else
            {
                x509Cert = collection[0];
                string chave = x509Cert.GetKeyAlgorithm().ToString();

                //Carregar o arquivo xml a ser assinado
                XmlDocument xDoc = new XmlDocument();
                // Whitespace is dropped on load, so the rewritten file loses its indentation and
                // the signature covers the compact form.
                xDoc.PreserveWhitespace = false;

                try
                {
                    xDoc.LoadXml(strXML);

                    //Verificar se a URI existe no arquivo
                    int nURI = xDoc.GetElementsByTagName(pUri).Count;
                    // The element to sign must appear exactly once; none gives code 4, and more
                    // than one gives code 5.
                    if (nURI == 0)
                    {
                        vResultado = 4;
                        vResultadoString = "A tag de assinatura " + pUri.Trim() + " não existe";
                    }
                    else
                    {
                        if (nURI > 1)
                        {
                            vResultado = 5;
                            vResultadoString = "A tag de assinatura " + pUri.Trim() + " não é unica";
                        }
                        else
                        {
                            //Tudo certo pode assinar
                            try
                            {
                                //Cria o objeto SignedXml
                                SignedXml signedXml = new SignedXml(xDoc);

                                //Recupera a chave privada
                                signedXml.SigningKey = x509Cert.PrivateKey;
                                // A NF-e exige RSA-SHA1 e SHA1; o SignedXml (Mono, .NET 4.7.1+) assume SHA-256
                                signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

                                // Recupera o valor do atributo Id do nó a ser assinado
                                Reference reference = new Reference();
                                // The reference points at the element's Id attribute as #<Id>, so
                                // the element must carry an Id for the signature to reference it.
                                XmlAttributeCollection _Uri = xDoc.GetElementsByTagName(pUri).Item(0).Attributes;
                                foreach (System.Xml.XmlAttribute _atributo in _Uri)
                                {
                                    if (_atributo.Name == "Id")
                                    {
                                        reference.Uri = "#" + _atributo.InnerText;
                                    }
                                }

                                //Adicionar a transformação Enveloped 
                                XmlDsigEnvelopedSignatureTransform _TEnveloped = new XmlDsigEnvelopedSignatureTransform();
                                // The enveloped transform comes first, so the signature is
                                // excluded from the digest; canonical XML 1.0 without comments
                                // follows.
                                reference.AddTransform(_TEnveloped);
                                XmlDsigC14NTransform t = new XmlDsigC14NTransform();
                                reference.AddTransform(t);
                                // Digest set to SHA-1, matching the signature method set above.
                                reference.DigestMethod = SignedXml.XmlDsigSHA1Url;



                                // Adiciona a referencia ao SignedXml
                                signedXml.AddReference(reference);

                                // Cria a KeyInfo do certificado
                                KeyInfo keyInfo = new KeyInfo();
                                // KeyInfo carries the certificate itself, so the receiver can
                                // check the signature with it.
                                keyInfo.AddClause(new KeyInfoX509Data(x509Cert));
                                signedXml.KeyInfo = keyInfo;

                                signedXml.ComputeSignature();

                                //Recupera a representação do XML Assinado
                                XmlElement _Signature = signedXml.GetXml();

                                //Adiciona a Assinatura como último filho do nó principal
                                    xDoc.DocumentElement.AppendChild(xDoc.ImportNode(_Signature, true));

                                //Salvar o resultado na Propriedade XMLDoc
                                XMLDoc = new XmlDocument();
                                XMLDoc.PreserveWhitespace = false;
                                XMLDoc = xDoc;

                                //Salvar o resultado na Propriedade XMLStringAssinado
                                vXMLStringAssinado = XMLDoc.OuterXml;

                                //Regrava a string no arquivo XML

                                StreamWriter wXML = File.CreateText(pArqXMLAssinar);
                                // The signed text replaces the file's content, so any caller that
                                // sends the file sends the signed version.
                                wXML.Write(vXMLStringAssinado);
                                wXML.Close();
                            }
                            catch (System.Exception ex3)
                            {
                                // Code 6: any exception while building or computing the signature.
                                vResultado = 6;
                                vResultadoString = "Erro ao assinar o documento - " + ex3.Message;
                            }
                        }
                    }
                }
                catch (System.Exception ex2)
                {
                    // Code 3: the file's text is not well-formed XML.
                    vResultado = 3;
                    vResultadoString = "XML mal formado - " + ex2.Message;
                }
            }
        }
        catch (System.Exception ex1)
        {
            // Code 1: opening or searching the certificate store failed.
            vResultado = 1;
            vResultadoString = "Problema ao acessar o certificado digital" + ex1.Message;
        }
    }

    /// <summary>
    /// Same as Assinar, except that it leaves the signature and digest methods at the library
    /// defaults and appends the signature to the second child node of the root element instead of
    /// the root. A root with fewer than two child nodes makes that append fail, which gives code 6.
    /// </summary>
    public void Assinar2(string pArqXMLAssinar, string pUri, X509Certificate2 pCertificado)
    {
        //Assinar o arquivo XML

        //Carregar o arquivo a ser assinado
        System.IO.StreamReader arqXML = System.IO.File.OpenText(pArqXMLAssinar);
        string strXML = arqXML.ReadToEnd();
        arqXML.Close();

        //Estado inicial do resultado da operação
        vResultado = 0;
        vResultadoString = "Assinatura realizada com sucesso";

        try
        {
            string subjectname = "";
            if (pCertificado != null)
            {//Retorna os dados do Certificado

                subjectname = pCertificado.Subject.ToString();
            }

            //Selecionar o certificado para uso na assinatura
            X509Certificate2 x509Cert = new X509Certificate2();
            X509Store x509Store = new X509Store("MY", StoreLocation.CurrentUser);
            x509Store.Open(OpenFlags.OpenExistingOnly);


            X509Certificate2Collection x509Col = x509Store.Certificates;
            X509Certificate2Collection collection = x509Col.Find(X509FindType.FindBySubjectDistinguishedName, subjectname, false);

            if (collection.Count == 0)
            {
                vResultado = 2;
                vResultadoString = "Problemas no certificado digital";
            }
            else
            {
                x509Cert = collection[0];
                string chave = x509Cert.GetKeyAlgorithm().ToString();

                //Carregar o arquivo xml a ser assinado
                XmlDocument xDoc = new XmlDocument();
                xDoc.PreserveWhitespace = false;

                try
                {
                    xDoc.LoadXml(strXML);

                    //Verificar se a URI existe no arquivo
                    int nURI = xDoc.GetElementsByTagName(pUri).Count;
                    if (nURI == 0)
                    {
                        vResultado = 4;
                        vResultadoString = "A tag de assinatura " + pUri.Trim() + " não existe";
                    }
                    else
                    {
                        if (nURI > 1)
                        {
                            vResultado = 5;
                            vResultadoString = "A tag de assinatura " + pUri.Trim() + " não é unica";
                        }
                        else
                        {
                            //Tudo certo pode assinar
                            try
                            {
                                //Cria o objeto SignedXml
                                SignedXml signedXml = new SignedXml(xDoc);

                                //Recupera a chave privada
                                signedXml.SigningKey = x509Cert.PrivateKey;

                                // Recupera o valor do atributo Id do nó a ser assinado
                                Reference reference = new Reference();
                                XmlAttributeCollection _Uri = xDoc.GetElementsByTagName(pUri).Item(0).Attributes;
                                foreach (System.Xml.XmlAttribute _atributo in _Uri)
                                {
                                    if (_atributo.Name == "Id")
                                    {
                                        reference.Uri = "#" + _atributo.InnerText;
                                    }
                                }

                                //Adicionar a transformação Enveloped 
                                XmlDsigEnvelopedSignatureTransform _TEnveloped = new XmlDsigEnvelopedSignatureTransform();
                                reference.AddTransform(_TEnveloped);
                                XmlDsigC14NTransform t = new XmlDsigC14NTransform();
                                reference.AddTransform(t);



                                // Adiciona a referencia ao SignedXml
                                signedXml.AddReference(reference);

                                // Cria a KeyInfo do certificado
                                KeyInfo keyInfo = new KeyInfo();
                                keyInfo.AddClause(new KeyInfoX509Data(x509Cert));
                                signedXml.KeyInfo = keyInfo;

                                signedXml.ComputeSignature();

                                //Recupera a representação do XML Assinado
                                XmlElement _Signature = signedXml.GetXml();

                                //Adiciona a Assinatura como último filho do segundo nó do elemento principal
                                xDoc.DocumentElement.ChildNodes[1].AppendChild(xDoc.ImportNode(_Signature, true));

                                //Salvar o resultado na Propriedade XMLDoc
                                XMLDoc = new XmlDocument();
                                XMLDoc.PreserveWhitespace = false;
                                XMLDoc = xDoc;

                                //Salvar o resultado na Propriedade XMLStringAssinado
                                vXMLStringAssinado = XMLDoc.OuterXml;

                                //Regrava a string no arquivo XML

                                StreamWriter wXML = File.CreateText(pArqXMLAssinar);
                                wXML.Write(vXMLStringAssinado);
                                wXML.Close();
                            }
                            catch (System.Exception ex3)
                            {
                                vResultado = 6;
                                vResultadoString = "Erro ao assinar o documento - " + ex3.Message;
                            }
                        }
                    }
                }
                catch (System.Exception ex2)
                {
                    vResultado = 3;
                    vResultadoString = "XML mal formado - " + ex2.Message;
                }
            }
        }
        catch (System.Exception ex1)
        {
            vResultado = 1;
            vResultadoString = "Problema ao acessar o certificado digital" + ex1.Message;
        }
    }


    /// <summary>
    /// Validates a file against one XSD registered for the NF-e namespace and reports through
    /// Retorno and RetornoString. The XML file is checked first, so when both files are missing the
    /// result is 2.
    /// </summary>
    public void ValidarXML(string cRotaArqXML, string cRotaArqSchema)
    {
        //Validar o arquivo XML pelo XSD

        //Verificar se os arquivos informados existem
        bool bXML = System.IO.File.Exists(cRotaArqXML);
        bool bSchema = System.IO.File.Exists(cRotaArqSchema);

        //Se os arquivos informados existirem
        if ((bXML) & (bSchema))
        {

            System.IO.StreamReader oStrXML = new System.IO.StreamReader(cRotaArqXML);

            XmlTextReader oTXTR = new XmlTextReader(oStrXML);

            XmlValidatingReader oXMLVR = new XmlValidatingReader(oTXTR);

            // The schema is registered for the NF-e namespace, so the document's elements must be
            // in that namespace to be checked against it.
            oXMLVR.Schemas.Add("http://www.portalfiscal.inf.br/nfe", cRotaArqSchema);

            oXMLVR.ValidationEventHandler += new ValidationEventHandler(reader_ValidationEventHandler);

            cErro = "";
            // Reading to the end is what drives validation; each problem raises the handler.
            while (oXMLVR.Read())
            {

            }

            oXMLVR.Close();

            Retorno = 0;
            RetornoString = "";


            // Any handler call means failure, and the text holds only the last problem reported.
            if (cErro != "")
            {
                Retorno = 1;
                RetornoString = "Início da validação...\r\n\r\n";
                RetornoString += cErro;
                RetornoString += "\r\n...Final da validação";
            }
        }
        else
        {
            {
                if (!bXML)
                {
                    Retorno = 2;
                    RetornoString = "Arquivo XML não foi encontrato";
                }
                else if (!bSchema)
                {
                    Retorno = 3;
                    RetornoString = "Arquivo XSD (schema) não foi encontrato";
                }
            }
        }
    }

    /// <summary>
    /// Replaces cErro with the line, column and message of the latest validation problem.
    /// </summary>
    void reader_ValidationEventHandler(object sender, ValidationEventArgs e)
    {//Valida o arquivo XML

        // Retorna a mensagem de erro
        cErro =
              "Linha: " + e.Exception.LineNumber.ToString() +
              " Coluna: " + e.Exception.LinePosition.ToString() +
              " Erro: " + e.Exception.Message + "\r\n";
    }

    /// <summary>
    /// Identifies a request file by the first element whose name it knows, reading elements in
    /// document order, and sets the code, description and schema name for cVersaoDados. For
    /// example, an enviNFe file read with 4.00 gives 2 and enviNFe_v4.00.xsd; a batch stops at
    /// enviNFe before reaching its inner NFe.
    /// </summary>
    public void TipoArquivoXML(string cRotaArqXML)
    {
        //Variaveis de saida do método
        nRetornoTipoArq = 0;
        cRetornoTipoArq = "";
        cArquivoSchema = "";

        //Verifica o tipo de arquivo XML disponibilizado para o método
        if (System.IO.File.Exists(cRotaArqXML))
        {
            //Le o conteudo do arquivo
            XmlTextReader xmlLeitura = new XmlTextReader(cRotaArqXML);

            while (xmlLeitura.Read())
            {
                if (xmlLeitura.NodeType == XmlNodeType.Element)
                {

                    switch (xmlLeitura.Name)
                    {
                        case "NFe":
                            nRetornoTipoArq = 1;
                            cRetornoTipoArq = "XML de Nota Fiscal Eletrônica";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "nfe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "nfe_v4.00.xsd";
                            break;
                        case "enviNFe":
                            nRetornoTipoArq = 2;
                            cRetornoTipoArq = "XML de Envio de Lote de Notas Fiscais Eletrônicas";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "enviNFe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "enviNFe_v4.00.xsd";
                            break;
                        case "cancNFe":
                            nRetornoTipoArq = 3;
                            cRetornoTipoArq = "XML de Cancelamento de Nota Fiscal Eletrônica";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "cancNFe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "cancNFe_v4.00.xsd";
                            break;
                        case "inutNFe":
                            nRetornoTipoArq = 4;
                            cRetornoTipoArq = "XML de Inutilização de Numerações de Notas Fiscais Eletrônicas";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "inutNFe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "inutNFe_v4.00.xsd";
                            break;
                        case "consSitNFe":
                            nRetornoTipoArq = 5;
                            cRetornoTipoArq = "XML de Consulta da Situação da Nota Fiscal Eletrônica";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "consSitNFe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "consSitNFe_v4.00.xsd";
                            break;
                        case "consReciNFe":
                            nRetornoTipoArq = 6;
                            cRetornoTipoArq = "XML de Consulta do Recibo do Lote de Notas Fiscais Eletrônicas";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "consReciNfe_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "consReciNFe_v4.00.xsd";
                            break;
                        case "consStatServ":
                            nRetornoTipoArq = 7;
                            cRetornoTipoArq = "XML de Consulta da Situação do Serviço da Nota Fiscal Eletrônica";
                            if (cVersaoDados == "3.10")
                                cArquivoSchema = "consStatServ_v3.10.xsd";
                            else if (cVersaoDados == "4.00")
                                cArquivoSchema = "consStatServ_v4.00.xsd";
                            break;
                    }

                    // Stops at the first recognized element, so an outer element wins over the
                    // ones nested inside it.
                    if (nRetornoTipoArq != 0)
                    {
                        break;//Sai do Loop e a varíavel de retorno já foi preenchida
                    }
                }
            }

            //FECHA O ARQUIVO
            xmlLeitura.Close();
        }
        else
        {
            nRetornoTipoArq = 100;
            cRetornoTipoArq = "Arquivo XML não foi encontrado";
        }

        //Verifica se as variaveis de retorno foram preenchidas
        if (nRetornoTipoArq == 0)
        {
            // 101 is set when the file exists but none of the seven element names occurs in it.
            nRetornoTipoArq = 101;
            cRetornoTipoArq = "Não foi possível identificar o arquivo XML";
        }
    }

    /// <summary>
    /// Creates and configures the status client for vAmbiente, TpEmis, cVersaoDados and vUF,
    /// attaching oCertificado and an address. It must run before acessa_sefaz STATUS, and
    /// oCertificado must already be set. TpEmis 3 uses a fixed address, 6 and 7 use the contingency
    /// table, and other modes use the ordinary table with service kind 4.
    /// </summary>
    public void DefObjStatusServico()
    {
        if (vAmbiente == 1)
        {

                if (TpEmis == 3)
                {
                    SCAN_StatusP_cabeca = new wsSCANPStatusServico2.nfeCabecMsg();
                    SCAN_StatusP = new wsSCANPStatusServico2.NfeStatusServico2();
                    SCAN_StatusP_cabeca.cUF = vUF.ToString();
                    SCAN_StatusP_cabeca.versaoDados = cVersaoDados;
                    SCAN_StatusP.ClientCertificates.Add(oCertificado);
                    SCAN_StatusP.nfeCabecMsgValue = SCAN_StatusP_cabeca;
                    SCAN_StatusP.Url = "https://www.scan.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx";
                }
                else if (TpEmis == 6)
                {

                    SVCR_AN_StatusP_cabeca = new wsSVCANPStatus.nfeCabecMsg();
                    SVCR_AN_StatusP = new wsSVCANPStatus.NfeStatusServico2();
                    SVCR_AN_StatusP_cabeca.cUF = vUF.ToString();
                    SVCR_AN_StatusP_cabeca.versaoDados = cVersaoDados;
                    SVCR_AN_StatusP.ClientCertificates.Add(oCertificado);
                    SVCR_AN_StatusP.nfeCabecMsgValue = SVCR_AN_StatusP_cabeca;
                    SVCR_AN_StatusP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                }
                else if (TpEmis == 7)
               {

                    SVCR_StatusP_cabeca = new wsSVCRSPStatus.nfeCabecMsg();
                    SVCR_StatusP = new wsSVCRSPStatus.NfeStatusServico2();
                    SVCR_StatusP_cabeca.cUF = vUF.ToString();
                    SVCR_StatusP_cabeca.versaoDados = cVersaoDados;
                    SVCR_StatusP.ClientCertificates.Add(oCertificado);
                    SVCR_StatusP.nfeCabecMsgValue = SVCR_StatusP_cabeca;
                    SVCR_StatusP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                }
                else
                {
                    // In production with layout 3.10 this state code gets its own client. Every
                    // other case uses the 4.00 client, whatever cVersaoDados is.
                    if (vUF == 29 && cVersaoDados == "3.10")
                    {
                        StatusBa_cabeca = new wsStatusBa.nfeCabecMsg();
                        StatusBa = new wsStatusBa.NfeStatusServico();
                        StatusBa_cabeca.cUF = vUF.ToString();
                        StatusBa_cabeca.versaoDados = cVersaoDados;
                        StatusBa.ClientCertificates.Add(oCertificado);
                        StatusBa.nfeCabecMsgValue = StatusBa_cabeca;
                        StatusBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");

                    }
                    else
                    {
                        // A new client replaces the one created with the instance, so the
                        // certificate is added only once.
                        Status400 = new NFeStatusServico4();

                        Status400.ClientCertificates.Add(oCertificado);
                        
                        Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                       
                    }
                }
     

        }
        else if (vAmbiente == 2)
        {

                if (TpEmis == 3)
                {
                     SCAN_StatusH_cabeca = new wsSCANHStatusServico2.nfeCabecMsg();
                    SCAN_StatusH = new wsSCANHStatusServico2.NfeStatusServico2();
                    SCAN_StatusH_cabeca.cUF = vUF.ToString();
                    SCAN_StatusH_cabeca.versaoDados = cVersaoDados;
                    SCAN_StatusH.ClientCertificates.Add(oCertificado);
                    SCAN_StatusH.nfeCabecMsgValue = SCAN_StatusH_cabeca;
                    SCAN_StatusH.Url = "https://hom.nfe.fazenda.gov.br/SCAN/NfeStatusServico2/NfeStatusServico2.asmx ";

                }
                else if (TpEmis == 6)
                {
                    SVCR_AN_StatusH_cabeca = new wsSVCANHStatus.nfeCabecMsg();
                    SVCR_AN_StatusH = new wsSVCANHStatus.NfeStatusServico2();
                    SVCR_AN_StatusH_cabeca.cUF = vUF.ToString();
                    SVCR_AN_StatusH_cabeca.versaoDados = cVersaoDados;
                    SVCR_AN_StatusH.ClientCertificates.Add(oCertificado);
                    SVCR_AN_StatusH.nfeCabecMsgValue = SVCR_AN_StatusH_cabeca;
                    SVCR_AN_StatusH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                }
                else if (TpEmis == 7)
               {
                    SVCR_StatusH_cabeca = new wsSVCRSHStatus.nfeCabecMsg();
                    SVCR_StatusH = new wsSVCRSHStatus.NfeStatusServico2();
                    SVCR_StatusH_cabeca.cUF = vUF.ToString();
                    SVCR_StatusH_cabeca.versaoDados = cVersaoDados;
                    SVCR_StatusH.ClientCertificates.Add(oCertificado);
                    SVCR_StatusH.nfeCabecMsgValue = SVCR_StatusH_cabeca;
                    SVCR_StatusH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
               }
                else
                {

                    // In homologation, layout 3.10 picks a client by state code and 4.00 gets the
                    // 4.00 client; any other version configures nothing.
                    if (cVersaoDados == "3.10")
                    {

                        if (vUF == 29)
                        {
                            StatusBa_cabeca = new wsStatusBa.nfeCabecMsg();
                            StatusBa = new wsStatusBa.NfeStatusServico();
                            StatusBa_cabeca.cUF = vUF.ToString();
                            StatusBa_cabeca.versaoDados = cVersaoDados;
                            StatusBa.ClientCertificates.Add(oCertificado);
                            StatusBa.nfeCabecMsgValue = StatusBa_cabeca;

                            StatusBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");

                        }
                        else
                        {
                            StatusH_cabeca = new wsSPHStatusServico2.nfeCabecMsg();
                            StatusH = new wsSPHStatusServico2.NfeStatusServico2();
                            StatusH_cabeca.cUF = vUF.ToString();
                            StatusH_cabeca.versaoDados = cVersaoDados;
                            StatusH.ClientCertificates.Add(oCertificado);
                            StatusH.nfeCabecMsgValue = StatusH_cabeca;

                            StatusH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {

                        Status400 = new NFeStatusServico4();

                        Status400.ClientCertificates.Add(oCertificado);

                        Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");


                    }
                }
            
        }
    }

    /// <summary>
    /// Creates and configures the batch authorization client that acessa_sefaz RECEPCAO uses with
    /// tipo N. TpEmis 6 and 7 are configured only for layout 3.10, from the contingency table with
    /// service kind 1. The ordinary path uses the code-29 client or AutorizacaoP and AutorizacaoH
    /// for 3.10, and the 4.00 client for 4.00, from the ordinary table.
    /// </summary>
    private void DefObjRecepcao()
    {
        //SP e BA

        if (vAmbiente == 1)
        {

                if (TpEmis == 6)
                {
                    if (cVersaoDados == "3.10")
                    {
                        SVCR_AN_AutorizacaoP_cabeca = new wsSVCANPAutorizacao.nfeCabecMsg();
                        SVCR_AN_AutorizacaoP = new wsSVCANPAutorizacao.NfeAutorizacao();
                        SVCR_AN_AutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AN_AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_AutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AN_AutorizacaoP.nfeCabecMsgValue = SVCR_AN_AutorizacaoP_cabeca;
                        SVCR_AN_AutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }
                }
                else if (TpEmis == 7)
                {
                    if (cVersaoDados == "3.10")
                    {

                        SVCR_AutorizacaoP_cabeca = new WsSVCRSPAutorizacao.nfeCabecMsg();
                        SVCR_AutorizacaoP = new WsSVCRSPAutorizacao.NfeAutorizacao();
                        SVCR_AutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AutorizacaoP.nfeCabecMsgValue = SVCR_AutorizacaoP_cabeca;
                        SVCR_AutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }
                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            AutorizacaoBa_cabeca = new wsAutBa.nfeCabecMsg();
                            AutorizacaoBa = new wsAutBa.NfeAutorizacao();
                            AutorizacaoBa_cabeca.cUF = vUF.ToString();
                            AutorizacaoBa_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoBa.ClientCertificates.Add(oCertificado);
                            AutorizacaoBa.nfeCabecMsgValue = AutorizacaoBa_cabeca;
                            AutorizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");

                        }
                        else
                        {
                            AutorizacaoP_cabeca = new wsSPPAutorizacao.nfeCabecMsg();
                            AutorizacaoP = new wsSPPAutorizacao.NfeAutorizacao();
                            AutorizacaoP_cabeca.cUF = vUF.ToString();
                            AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoP.ClientCertificates.Add(oCertificado);
                            AutorizacaoP.nfeCabecMsgValue = AutorizacaoP_cabeca;
                            AutorizacaoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {

                        // A fresh 4.00 client, so a reused one never gets the certificate added
                        // twice.
                        autorizacao400 = new NFeAutorizacao4();

                        autorizacao400.ClientCertificates.Add(oCertificado);
                        
                        autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                    }

                }
           
        }
        else if (vAmbiente == 2)
        {

                if (TpEmis == 3)
                {
                    SCAN_RecepcaoH_cabeca = new wsSCANHRecepcao2.nfeCabecMsg();
                    SCAN_RecepcaoH = new wsSCANHRecepcao2.NfeRecepcao2();
                    SCAN_RecepcaoH_cabeca.cUF = vUF.ToString();
                    SCAN_RecepcaoH_cabeca.versaoDados = cVersaoDados;
                    SCAN_RecepcaoH.ClientCertificates.Add(oCertificado);
                    SCAN_RecepcaoH.nfeCabecMsgValue = SCAN_RecepcaoH_cabeca;
                    SCAN_RecepcaoH.Url = "https://hom.nfe.fazenda.gov.br/SCAN/NfeRecepcao2/NfeRecepcao2.asmx";
                }
                else if (TpEmis == 6)
                {
                    if (cVersaoDados == "3.10")
                    {
                        SVCR_AN_AutorizacaoH_cabeca = new wsSVCANHAutorizacao.nfeCabecMsg();
                        SVCR_AN_AutorizacaoH = new wsSVCANHAutorizacao.NfeAutorizacao();
                        SVCR_AN_AutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AN_AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_AutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AN_AutorizacaoH.nfeCabecMsgValue = SVCR_AN_AutorizacaoH_cabeca;
                        SVCR_AN_AutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");

                    }


                }
                if (TpEmis == 7)
                {

                    if (cVersaoDados == "3.10")
                    {


                        SVCR_AutorizacaoH_cabeca = new WsSVCRSHAutorizacao.nfeCabecMsg();
                        SVCR_AutorizacaoH = new WsSVCRSHAutorizacao.NfeAutorizacao();
                        SVCR_AutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AutorizacaoH.nfeCabecMsgValue = SVCR_AutorizacaoH_cabeca;
                        SVCR_AutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");

                    }


                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            AutorizacaoBa_cabeca = new wsAutBa.nfeCabecMsg();
                            AutorizacaoBa = new wsAutBa.NfeAutorizacao();
                            AutorizacaoBa_cabeca.cUF = vUF.ToString();
                            AutorizacaoBa_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoBa.ClientCertificates.Add(oCertificado);
                            AutorizacaoBa.nfeCabecMsgValue = AutorizacaoBa_cabeca;
                            AutorizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                        }
                        else
                        {
                            AutorizacaoH_cabeca = new wsSPHAutorizacao.nfeCabecMsg();
                            AutorizacaoH = new wsSPHAutorizacao.NfeAutorizacao();
                            AutorizacaoH_cabeca.cUF = vUF.ToString();
                            AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoH.ClientCertificates.Add(oCertificado);
                            AutorizacaoH.nfeCabecMsgValue = AutorizacaoH_cabeca;
                            AutorizacaoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {

                        autorizacao400 = new NFeAutorizacao4();
                        autorizacao400.ClientCertificates.Add(oCertificado);
                        autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");

                    }

                }
          

        }
    }

    /// <summary>
    /// Creates and configures the receipt query client for acessa_sefaz RET_RECEPCAO. TpEmis 3 uses
    /// fixed addresses, TpEmis 6 and 7 with layout 3.10 use contingency table kind 2, and the
    /// ordinary path uses ordinary table kind 2.
    /// </summary>
    private void DefObjRetRecepcao()
    {

        if (vAmbiente == 1)
        {
                if (TpEmis == 3)
                {
                    SCAN_RetRecepcaoP_cabeca = new wsSCANPRetRecepcao2.nfeCabecMsg();
                    SCAN_RetRecepcaoP = new wsSCANPRetRecepcao2.NfeRetRecepcao2();
                    SCAN_RetRecepcaoP_cabeca.cUF = vUF.ToString();
                    SCAN_RetRecepcaoP_cabeca.versaoDados = cVersaoDados;
                    SCAN_RetRecepcaoP.ClientCertificates.Add(oCertificado);
                    SCAN_RetRecepcaoP.nfeCabecMsgValue = SCAN_RetRecepcaoP_cabeca;
                    SCAN_RetRecepcaoP.Url = "https://www.scan.fazenda.gov.br/NfeRetRecepcao2/NfeRetRecepcao2.asmx";
                }
                else if (TpEmis == 6)
                {
                    if (cVersaoDados == "3.10")
                    {
                        SVCR_AN_RetAutorizacaoP_cabeca = new wsSVCANPRetAutorizacao.nfeCabecMsg();
                        SVCR_AN_RetAutorizacaoP = new wsSVCANPRetAutorizacao.NfeRetAutorizacao();
                        SVCR_AN_RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AN_RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AN_RetAutorizacaoP.nfeCabecMsgValue = SVCR_AN_RetAutorizacaoP_cabeca;
                        SVCR_AN_RetAutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");

                    }

                }
                else if (TpEmis == 7)
                {
                    if (cVersaoDados == "3.10")
                    {
                        SVCR_RetAutorizacaoP_cabeca = new WsSVCRSPRetAutorizacao.nfeCabecMsg();
                        SVCR_RetAutorizacaoP = new WsSVCRSPRetAutorizacao.NfeRetAutorizacao();
                        SVCR_RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_RetAutorizacaoP.nfeCabecMsgValue = SVCR_RetAutorizacaoP_cabeca;
                        SVCR_RetAutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");

                    }


                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            RetAutorizacaoBa_cabeca = new wsRetAutoBa.nfeCabecMsg();
                            RetAutorizacaoBa = new wsRetAutoBa.NfeRetAutorizacao();
                            RetAutorizacaoBa_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoBa_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoBa.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoBa.nfeCabecMsgValue = RetAutorizacaoBa_cabeca;
                            RetAutorizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                        }
                        else
                        {
                            RetAutorizacaoP_cabeca = new wsSPPRetAutorizacao.nfeCabecMsg();
                            RetAutorizacaoP = new wsSPPRetAutorizacao.NfeRetAutorizacao();
                            RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoP.nfeCabecMsgValue = RetAutorizacaoP_cabeca;
                            RetAutorizacaoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        retAutorizacao400 = new NFeRetAutorizacao4();
                        retAutorizacao400.ClientCertificates.Add(oCertificado);
                        // This lookup uses service kind "2".
                        retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                    }

                }
           

        }
        else if (vAmbiente == 2)
        {

                if (TpEmis == 3)
                {
                    SCAN_RetRecepcaoH_cabeca = new wsSCANHRetRecepcao2.nfeCabecMsg();
                    SCAN_RetRecepcaoH = new wsSCANHRetRecepcao2.NfeRetRecepcao2();
                    SCAN_RetRecepcaoH_cabeca.cUF = vUF.ToString();
                    SCAN_RetRecepcaoH_cabeca.versaoDados = cVersaoDados;
                    SCAN_RetRecepcaoH.ClientCertificates.Add(oCertificado);
                    SCAN_RetRecepcaoH.nfeCabecMsgValue = SCAN_RetRecepcaoH_cabeca;
                    SCAN_RetRecepcaoH.Url = "https://hom.nfe.fazenda.gov.br/SCAN/NfeRetRecepcao2/NfeRetRecepcao2.asmx";
                }
                else if (TpEmis == 6)
                {

                    if (cVersaoDados == "3.10")
                    {
                        SVCR_AN_RetAutorizacaoH_cabeca = new wsSVCANHRetAutorizacao.nfeCabecMsg();
                        SVCR_AN_RetAutorizacaoH = new wsSVCANHRetAutorizacao.NfeRetAutorizacao();
                        SVCR_AN_RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AN_RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AN_RetAutorizacaoH.nfeCabecMsgValue = SVCR_AN_RetAutorizacaoH_cabeca;
                        SVCR_AN_RetAutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");

                    }


                }
                else if (TpEmis == 7)
                {
                    if (cVersaoDados == "3.10")
                    {
                        SVCR_RetAutorizacaoH_cabeca = new wsSVCRSHRetAutorizacao.nfeCabecMsg();
                        SVCR_RetAutorizacaoH = new wsSVCRSHRetAutorizacao.NfeRetAutorizacao();
                        SVCR_RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_RetAutorizacaoH.nfeCabecMsgValue = SVCR_RetAutorizacaoH_cabeca;
                        SVCR_RetAutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");

                    }
                }
                else
                {

                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            RetAutorizacaoBa_cabeca = new wsRetAutoBa.nfeCabecMsg();
                            RetAutorizacaoBa = new wsRetAutoBa.NfeRetAutorizacao();
                            RetAutorizacaoBa_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoBa_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoBa.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoBa.nfeCabecMsgValue = RetAutorizacaoBa_cabeca;
                            RetAutorizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                        }
                        else
                        {
                            RetAutorizacaoH_cabeca = new wsSPHRetAutorizacao.nfeCabecMsg();
                            RetAutorizacaoH = new wsSPHRetAutorizacao.NfeRetAutorizacao();
                            RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoH.nfeCabecMsgValue = RetAutorizacaoH_cabeca;
                            RetAutorizacaoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        retAutorizacao400 = new NFeRetAutorizacao4();

                        retAutorizacao400.ClientCertificates.Add(oCertificado);
                        retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");

                    }

                }
            
        }
    }

    /// <summary>
    /// Creates and configures the voiding client for acessa_sefaz INUTILIZACAO. TpEmis 3 gets the
    /// SCAN client with a contingency lookup of kind 3 and tipo_cont 0. Every other mode takes the
    /// ordinary path: by state code for 3.10, or the 4.00 client for 4.00, with address kind 3.
    /// </summary>
    private void DefObjInutilizacao()
    {//SP e BA
        if (vAmbiente == 1)
        {
                if (TpEmis == 3)
                {
                    SCAN_InutilizacaoP_cabeca = new wsSCANPInutilizacao2.nfeCabecMsg();
                    SCAN_InutilizacaoP = new wsSCANPInutilizacao2.NfeInutilizacao2();
                    SCAN_InutilizacaoP_cabeca.cUF = vUF.ToString();
                    SCAN_InutilizacaoP_cabeca.versaoDados = cVersaoDados;
                    SCAN_InutilizacaoP.ClientCertificates.Add(oCertificado);
                    SCAN_InutilizacaoP.nfeCabecMsgValue = SCAN_InutilizacaoP_cabeca;
                    SCAN_InutilizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3", "0");
                }

                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            InutilizacaoBa_cabeca = new wsInuBa.nfeCabecMsg();
                            InutilizacaoBa = new wsInuBa.NfeInutilizacao();
                            InutilizacaoBa_cabeca.cUF = vUF.ToString();
                            InutilizacaoBa_cabeca.versaoDados = cVersaoDados;
                            InutilizacaoBa.ClientCertificates.Add(oCertificado);
                            InutilizacaoBa.nfeCabecMsgValue = InutilizacaoBa_cabeca;
                            InutilizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");
                        }
                        else
                        {
                            InutilizacaoP_cabeca = new wsSPPInutilizacao2.nfeCabecMsg();
                            InutilizacaoP = new wsSPPInutilizacao2.NfeInutilizacao2();
                            InutilizacaoP_cabeca.cUF = vUF.ToString();
                            InutilizacaoP_cabeca.versaoDados = cVersaoDados;
                            InutilizacaoP.ClientCertificates.Add(oCertificado);
                            InutilizacaoP.nfeCabecMsgValue = InutilizacaoP_cabeca;
                            InutilizacaoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {

                        inutilizacao400 = new NFeInutilizacao4();
                        inutilizacao400.ClientCertificates.Add(oCertificado);
                        inutilizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");

                    }


                   
                }
            

        }
        else if (vAmbiente == 2)
        {

                if (TpEmis == 3)
                {
                    SCAN_InutilizacaoH_cabeca = new wsSCANHInutilizacao2.nfeCabecMsg();
                    SCAN_InutilizacaoH = new wsSCANHInutilizacao2.NfeInutilizacao2();
                    SCAN_InutilizacaoH_cabeca.cUF = vUF.ToString();
                    SCAN_InutilizacaoH_cabeca.versaoDados = cVersaoDados;
                    SCAN_InutilizacaoH.ClientCertificates.Add(oCertificado);
                    SCAN_InutilizacaoH.nfeCabecMsgValue = SCAN_InutilizacaoH_cabeca;
                    SCAN_InutilizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3", "0");
                }
                else
                {

                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            InutilizacaoBa_cabeca = new wsInuBa.nfeCabecMsg();
                            InutilizacaoBa = new wsInuBa.NfeInutilizacao();
                            InutilizacaoBa_cabeca.cUF = vUF.ToString();
                            InutilizacaoBa_cabeca.versaoDados = cVersaoDados;
                            InutilizacaoBa.ClientCertificates.Add(oCertificado);
                            InutilizacaoBa.nfeCabecMsgValue = InutilizacaoBa_cabeca;
                            InutilizacaoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");
                        }
                        else
                        {
                            InutilizacaoH_cabeca = new wsSPHInutilizacao2.nfeCabecMsg();
                            InutilizacaoH = new wsSPHInutilizacao2.NfeInutilizacao2();
                            InutilizacaoH_cabeca.cUF = vUF.ToString();
                            InutilizacaoH_cabeca.versaoDados = cVersaoDados;
                            InutilizacaoH.ClientCertificates.Add(oCertificado);
                            InutilizacaoH.nfeCabecMsgValue = InutilizacaoH_cabeca;
                            InutilizacaoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {

                        inutilizacao400 = new NFeInutilizacao4();
                        
                        inutilizacao400.ClientCertificates.Add(oCertificado);
                        inutilizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");

                    }

                }
           
        }
    }

    /// <summary>
    /// Creates and configures the invoice query client for acessa_sefaz CONSULTA. TpEmis 3 uses
    /// fixed addresses, and TpEmis 6 and 7 use contingency table kind 0 with tipo_cont 1 and 2. The
    /// ordinary path uses ordinary table kind 0, by state code for 3.10 or the 4.00 client for
    /// 4.00.
    /// </summary>
    private void DefObjConsulta()
    {
        if (vAmbiente == 1) //Produção
        {
                if (TpEmis == 3)
                {
                    SCAN_ConsultaP_cabeca = new wsSCANPConsulta2.nfeCabecMsg();
                    SCAN_ConsultaP = new wsSCANPConsulta2.NfeConsulta2();
                    SCAN_ConsultaP_cabeca.cUF = vUF.ToString();
                    SCAN_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    SCAN_ConsultaP.ClientCertificates.Add(oCertificado);
                    SCAN_ConsultaP.nfeCabecMsgValue = SCAN_ConsultaP_cabeca;
                    SCAN_ConsultaP.Url = "https://www.scan.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx"; 
                }
                else if (TpEmis == 6)
                {
                    SVCR_AN_ConsultaP_cabeca = new wsSVCANPConsulta.nfeCabecMsg();
                    SVCR_AN_ConsultaP = new wsSVCANPConsulta.NfeConsulta2();
                    SVCR_AN_ConsultaP_cabeca.cUF = vUF.ToString();
                    SVCR_AN_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    SVCR_AN_ConsultaP.ClientCertificates.Add(oCertificado);
                    SVCR_AN_ConsultaP.nfeCabecMsgValue = SVCR_AN_ConsultaP_cabeca;
                    SVCR_AN_ConsultaP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0", "1");

                }
                else if (TpEmis == 7)
                {
                    SVCR_ConsultaP_cabeca = new WsSVCRSPConsulta.nfeCabecMsg();
                    SVCR_ConsultaP = new WsSVCRSPConsulta.NfeConsulta2();
                    SVCR_ConsultaP_cabeca.cUF = vUF.ToString();
                    SVCR_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    SVCR_ConsultaP.ClientCertificates.Add(oCertificado);
                    SVCR_ConsultaP.nfeCabecMsgValue = SVCR_ConsultaP_cabeca;
                    SVCR_ConsultaP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0", "2");
                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            ConsultaBa_cabeca = new wsConsultaBa.nfeCabecMsg();
                            ConsultaBa = new wsConsultaBa.NfeConsulta();
                            ConsultaBa_cabeca.cUF = vUF.ToString();
                            ConsultaBa_cabeca.versaoDados = cVersaoDados;
                            ConsultaBa.ClientCertificates.Add(oCertificado);
                            ConsultaBa.nfeCabecMsgValue = ConsultaBa_cabeca;
                            ConsultaBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");

                        }
                        else
                        {

                            ConsultaP_cabeca = new wsSPPConsulta2.nfeCabecMsg();
                            ConsultaP = new wsSPPConsulta2.NfeConsulta2();
                            ConsultaP_cabeca.cUF = vUF.ToString();
                            ConsultaP_cabeca.versaoDados = cVersaoDados;
                            ConsultaP.ClientCertificates.Add(oCertificado);
                            ConsultaP.nfeCabecMsgValue = ConsultaP_cabeca;
                            ConsultaP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");

                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        Consulta400 = new NFeConsultaProtocolo4();

                        Consulta400.ClientCertificates.Add(oCertificado);
                        Consulta400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");


                    }


                }
               
        }
        else if (vAmbiente == 2)
        {

                if (TpEmis == 3)
                {
                    SCAN_ConsultaH_cabeca = new wsSCANHConsulta2.nfeCabecMsg();
                    SCAN_ConsultaH = new wsSCANHConsulta2.NfeConsulta2();
                    SCAN_ConsultaH_cabeca.cUF = vUF.ToString();
                    SCAN_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    SCAN_ConsultaH.ClientCertificates.Add(oCertificado);
                    SCAN_ConsultaH.nfeCabecMsgValue = SCAN_ConsultaH_cabeca;
                    SCAN_ConsultaH.Url = "https://hom.nfe.fazenda.gov.br/SCAN/NfeConsulta2/NfeConsulta2.asmx";
                }
                else if (TpEmis == 6)
                {

                    SVCR_AN_ConsultaH_cabeca = new wsSVCANHConsulta.nfeCabecMsg();
                    SVCR_AN_ConsultaH = new wsSVCANHConsulta.NfeConsulta2();
                    SVCR_AN_ConsultaH_cabeca.cUF = vUF.ToString();
                    SVCR_AN_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    SVCR_AN_ConsultaH.ClientCertificates.Add(oCertificado);
                    SVCR_AN_ConsultaH.nfeCabecMsgValue = SVCR_AN_ConsultaH_cabeca;
                    SVCR_AN_ConsultaH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0", "1");

                }
                else if (TpEmis == 7)
                {
                    SVCR_ConsultaH_cabeca = new wsSVCRSHConsulta.nfeCabecMsg();
                    SVCR_ConsultaH = new wsSVCRSHConsulta.NfeConsulta2();
                    SVCR_ConsultaH_cabeca.cUF = vUF.ToString();
                    SVCR_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    SVCR_ConsultaH.ClientCertificates.Add(oCertificado);
                    SVCR_ConsultaH.nfeCabecMsgValue = SVCR_ConsultaH_cabeca;
                    SVCR_ConsultaH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0", "2");
                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            ConsultaBa_cabeca = new wsConsultaBa.nfeCabecMsg();
                            ConsultaBa = new wsConsultaBa.NfeConsulta();
                            ConsultaBa_cabeca.cUF = vUF.ToString();
                            ConsultaBa_cabeca.versaoDados = cVersaoDados;
                            ConsultaBa.ClientCertificates.Add(oCertificado);
                            ConsultaBa.nfeCabecMsgValue = ConsultaBa_cabeca;
                            ConsultaBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");
                        }
                        else
                        {

                            ConsultaH_cabeca = new wsSPHConsulta2.nfeCabecMsg();
                            ConsultaH = new wsSPHConsulta2.NfeConsulta2();
                            ConsultaH_cabeca.cUF = vUF.ToString();
                            ConsultaH_cabeca.versaoDados = cVersaoDados;
                            ConsultaH.ClientCertificates.Add(oCertificado);
                            ConsultaH.nfeCabecMsgValue = ConsultaH_cabeca;
                            ConsultaH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");

                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        Consulta400 = new NFeConsultaProtocolo4();

                        Consulta400.ClientCertificates.Add(oCertificado);
                        Consulta400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");

                    }
                }
                
           
        }
    }


    /// <summary>
    /// Creates and configures the event client used by evento. It sets cVersaoDados_eventos to 1.00
    /// for either layout, then picks by environment: the 3.10 clients by state code, or the 4.00
    /// client for 4.00, all addressed from the ordinary table with kind 5. Any vAmbiente other than
    /// 1 is handled as homologation.
    /// </summary>
    public void DefObjRecepcaoEventoServico()
    {
        if (cVersaoDados == "3.10") cVersaoDados_eventos = "1.00";
        else
        {
            cVersaoDados_eventos = "1.00";
        }

        if (vAmbiente == 1) //Produção
        {
            if (cVersaoDados == "3.10")
            {
                if (vUF == 29)
                {//BA
                    RecepcaoEventoBa_cabeca = new wsEventoBa.nfeCabecMsg();
                    RecepcaoEventoBa = new wsEventoBa.RecepcaoEvento();
                    RecepcaoEventoBa_cabeca.cUF = vUF.ToString();
                    RecepcaoEventoBa_cabeca.versaoDados = cVersaoDados_eventos;
                    RecepcaoEventoBa.ClientCertificates.Add(oCertificado);
                    RecepcaoEventoBa.nfeCabecMsgValue = RecepcaoEventoBa_cabeca;
                    RecepcaoEventoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");

                }
                else
                {
                    RecepcaoEventoP_cabeca = new wsSPPRecepcaoEvento.nfeCabecMsg();
                    RecepcaoEventoP = new wsSPPRecepcaoEvento.RecepcaoEvento();
                    RecepcaoEventoP_cabeca.cUF = vUF.ToString();
                    RecepcaoEventoP_cabeca.versaoDados = cVersaoDados_eventos;
                    RecepcaoEventoP.ClientCertificates.Add(oCertificado);
                    RecepcaoEventoP.nfeCabecMsgValue = RecepcaoEventoP_cabeca;
                    RecepcaoEventoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");


                }
            }
            else if (cVersaoDados == "4.00")
            {

                Recepcao400 = new NFeRecepcaoEvento4();

                Recepcao400.ClientCertificates.Add(oCertificado);
                Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");


            }
            
        }
        else
        {
            //Homologação
            if (cVersaoDados == "3.10")
            {
                if (vUF == 29)
                {//BA
                    RecepcaoEventoBa_cabeca = new wsEventoBa.nfeCabecMsg();
                    RecepcaoEventoBa = new wsEventoBa.RecepcaoEvento();
                    RecepcaoEventoBa_cabeca.cUF = vUF.ToString();
                    // In homologation this header carries cVersaoDados, while the other event
                    // headers carry the event version.
                    RecepcaoEventoBa_cabeca.versaoDados = cVersaoDados;
                    RecepcaoEventoBa.ClientCertificates.Add(oCertificado);
                    RecepcaoEventoBa.nfeCabecMsgValue = RecepcaoEventoBa_cabeca;
                    RecepcaoEventoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");

                }
                else
                {
                    RecepcaoEventoH_cabeca = new wsSPHRecepcaoEvento.nfeCabecMsg();
                    RecepcaoEventoH = new wsSPHRecepcaoEvento.RecepcaoEvento();
                    RecepcaoEventoH_cabeca.cUF = vUF.ToString();
                    RecepcaoEventoH_cabeca.versaoDados = cVersaoDados_eventos;
                    RecepcaoEventoH.ClientCertificates.Add(oCertificado);
                    RecepcaoEventoH.nfeCabecMsgValue = RecepcaoEventoH_cabeca;
                    RecepcaoEventoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");

                }
            }
            else if (cVersaoDados == "4.00")
            {

                Recepcao400 = new NFeRecepcaoEvento4();

                Recepcao400.ClientCertificates.Add(oCertificado);
                Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");

            }
        }
    }

    /// <summary>
    /// Inserts one invoice into the notas table of the database named by the contabilidade setting.
    /// Text values go in as parameters, while numbers and dates are written into the SQL text,
    /// dates in the current culture's format. Any failure is rethrown as a plain Exception whose
    /// message starts with ERRO BANCO DE DADOS for database errors or ERRO RUNTIME otherwise. The
    /// connection is closed either way, and cnpj is used only as a prefix of the nome column.
    /// </summary>
    public void InsereNotaContabilidade(string cnpj, string nome, int nota, string xml, DateTime data, string chavenfe, string datahora, string cnpjdest, string nomedest, double valornfe, int numeronfe, DateTime emissao)
    {

        var connection = new Npgsql.NpgsqlConnection(Mestre.Properties.Settings.Default.contabilidade);
        try
        {

            if (connection.State != System.Data.ConnectionState.Open)
            {
                connection.Open();
            }

            System.Data.IDbCommand command = connection.CreateCommand();

            // valornfe is formatted with n2 in the current culture, then dots are removed and
            // commas become dots. With a culture that writes 1.234,50, the value 1234.5 becomes
            // 1234.50. tipo is written as 1 and tempo as 0.
            command.CommandText = "INSERT INTO notas(nome, tipo, nota, xml, data, chavenfe,  tempo, cnpjdest, nomedest, valornfe, numeronfe, emissao, versao) VALUES (@nome, 1, " + nota.ToString() + ", @xml, '" + data.ToString() + "', @chavenfe, 0, @cnpjdest, @nomedest, " + valornfe.ToString("n2").Replace(".", "").Replace(",", ".") + ", " + numeronfe.ToString() + ",'" + emissao.ToString() + "','Gestor Fiscal')";
            AdicionaParametro(command, "@nome", cnpj + " " + nome);
            AdicionaParametro(command, "@xml", xml);
            AdicionaParametro(command, "@chavenfe", chavenfe);
            AdicionaParametro(command, "@cnpjdest", cnpjdest);
            AdicionaParametro(command, "@nomedest", nomedest);

            command.CommandType = CommandType.Text;
            int retorno = Convert.ToInt32(command.ExecuteNonQuery());
        }
        catch (Npgsql.NpgsqlException ex)
        {
            // The original exception type and stack are not kept; callers see only the prefixed
            // message.
            throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
        }
        catch (Exception ex)
        {
            throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
        }
        finally
        {
            connection.Close();
            connection.Dispose();
        }
    }

    /// <summary>
    /// Adds a named parameter through the provider-neutral interfaces. A null value becomes an
    /// empty string, so no database null is sent.
    /// </summary>
    private void AdicionaParametro(System.Data.IDbCommand command, string nome, string valor)
    {
        System.Data.IDbDataParameter parametro = command.CreateParameter();
        parametro.ParameterName = nome;
        parametro.Value = valor ?? string.Empty;
        command.Parameters.Add(parametro);
    }

    /// <summary>
    /// Creates every folder the operations write to, including integradas and erros\notas, so later
    /// file writes do not fail on a missing directory.
    /// </summary>
    public void VerificaPastas()
    {
        PastaExiste(vPastaXMLEnvio);
        PastaExiste(vPastaXMLEnviados);
        PastaExiste(vPastaXMLRetorno);
        PastaExiste(vPastaXMLErro);
        PastaExiste(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\integradas");
        PastaExiste(vPastaXMLLotes);
        PastaExiste(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\erros\notas");
        
    }
    /// <summary>
    /// Same check as CaminhoExiste, used by the constructor path and OrganizarPastas.
    /// </summary>
    private void PastaExiste(string diretorio)
    {
        if (!Directory.Exists(diretorio))
            Directory.CreateDirectory(diretorio);
    }

    /// <summary>
    /// Moves files from enviados\&lt;yyyyMM&gt; folders into enviados\&lt;cnpj&gt;\&lt;yyyyMM&gt;,
    /// taking the CNPJ from characters 6 to 19 of each file name. Only direct subfolders with
    /// six-character names are read, so the per-CNPJ folders it creates, whose names have 14
    /// characters, are left alone. Any exception, such as a file name shorter than 20 characters,
    /// silently ends the whole pass.
    /// </summary>
    private void OrganizarPastas()
    {
        // Scans the shared enviados root, not the per-CNPJ vPastaXMLEnviados.
        string diretorio = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\enviados";
        string cnpj_emitente = Mestre.Properties.Settings.Default.SettingCnpj;

        List<string> items = new List<string>();
        try
        {
            foreach (string sub in Directory.GetDirectories(diretorio))
            {
                foreach (string f in Directory.GetFiles(sub))
                {
                    DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(f));
                    // dir is the file's own folder, so this keeps only files in six-character
                    // folders, the year-month form that MoveDeleteArq creates.
                    if (dir.Name.Length == 6)
                    {
                        //Estas sao as extensoes a procurar, xml
                        if (Path.GetExtension(f) == ".xml")
                        {
                            // For a name that starts with a 44-digit access key, characters 6 to
                            // 19 are the issuer's CNPJ under the key layout.
                            var cnpj = Path.GetFileName(f).Substring(6, 14);
                            var teste = Path.Combine(diretorio, cnpj, new DirectoryInfo(Path.GetDirectoryName(f)).Name);
                           
                            // Creates enviados\<cnpj>\<yyyyMM> when it is missing.
                            PastaExiste(teste);
                            // Copies with overwrite and deletes the original only after the copy
                            // exists, so an interrupted run leaves the file in at least one place.
                            File.Copy(f, Path.Combine(teste, Path.GetFileName(f)), true);
                          
                            if (File.Exists(Path.Combine(teste, Path.GetFileName(f))))
                            {
                                try
                                {
                                    File.Delete(f);
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {

        }
    }
}
}
