/*
 * Declares the shared state of a partial class: paired header and client objects from the many
 * nota.ws* namespaces, folder paths under the application's base directory, a certificate slot,
 * and result properties that callers read back. Most client fields are only declared here and stay
 * null until code in another part of the class assigns them. The six 400-suffixed clients near the
 * end are created as the object is built. Both constructors make the same three setup calls in the
 * same order, and they make them after every field initializer has run, so the path strings and
 * those six clients already exist when setup begins.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using nota.wsAutorizacao400;
using nota.WsSVCRSHAutorizacao;
using nota.WsSVCRSPAutorizacao;
using nota.wsConsulta400;
using nota.wsContAut400;
using nota.wsContConsulta400;
using nota.wsContRecep400;
using nota.WsSVCRSPConsulta;
using nota.wsContRetAut400;
using nota.wsContRSAut400;
using nota.wsContRSConsulta400;
using nota.wsContRSRecep400;
using nota.wsContRSRetAut400;
using nota.wsContRSStatus400;
using nota.wsContStatus400;
using nota.wsRecepcao400;
using nota.wsRetAutorizacao400;
using nota.wsSCANHConsulta2;
using nota.wsSCANHInutilizacao2;
using nota.wsSCANHRecepcao2;
using nota.wsSCANHRetRecepcao2;
using nota.wsSCANHStatusServico2;
using nota.wsSCANPConsulta2;
using nota.wsSCANPInutilizacao2;
using nota.wsSCANPRecepcao2;
using nota.wsSCANPRetRecepcao2;
using nota.wsSCANPStatusServico2;
using nota.wsSPHConsulta2;
using nota.wsSPHInutilizacao2;
using nota.wsSPHStatusServico2;
using nota.wsStatus400;
using nota.wsSVCANHAutorizacao;
using nota.wsSVCANHConsulta;
using nota.wsSVCANHRecepcao;
using nota.wsSVCANHRetAutorizacao;
using nota.wsSVCANHRetRecepcao;
using nota.wsSVCANHStatus;
using nota.wsSVCANPAutorizacao;
using nota.wsSVCANPConsulta;
using nota.wsSVCANPRecepcao;
using nota.wsSVCANPRetAutorizacao;
using nota.wsSVCANPRetRecepcao;
using nota.wsSVCANPStatus;
using nota.wsSVCRSHConsulta;
using nota.wsSVCRSHRecepcao;
using nota.wsSVCRSHRetRecepcao;
using nota.wsSVCRSHStatus;
using nota.wsSVCRSPRecepcao;
using nota.wsSVCRSPRetRecepcao;
using nota.wsSVCRSPStatus;
using System.Security.Cryptography.Xml;
using Mestre;

namespace nota
{
    public partial class nota_eletronica
    {

        #region VARIAVEIS
        /// <summary>
        /// Starts null; nothing here creates a document, so any use must come after another part of
        /// the class assigns it.
        /// </summary>
        private XmlDocument XMLDoc;
        /// <summary>
        /// Starts null rather than empty, so a check for a message has to allow for null.
        /// </summary>
        private string cErro;

        /// <summary>
        /// Starts as an empty string, so code that reads it before it is set gets "" rather than
        /// null.
        /// </summary>
        private string arquivoXML_saida = "";



        /// <summary>
        /// Default data version; the constructor that takes a string overwrites it before running
        /// setup, while the parameterless constructor keeps "3.10".
        /// </summary>
        public string cVersaoDados = "3.10";
        /// <summary>
        /// Starts empty, like the output file name above.
        /// </summary>
        private string xml_evento = "";



       


        // Evento do SCAN
        private nota.wsSCANHStatusServico2.nfeCabecMsg SCAN_StatusH_cabeca;
        /// <summary>
        /// Each group below pairs a header field of type nfeCabecMsg with a client field from the
        /// same namespace. A header and a client from different namespaces are distinct types even
        /// when their names match, so they cannot be swapped between groups.
        /// </summary>
        private nota.wsSCANHStatusServico2.NfeStatusServico2 SCAN_StatusH;
        private nota.wsSCANHRecepcao2.nfeCabecMsg SCAN_RecepcaoH_cabeca;
        private nota.wsSCANHRecepcao2.NfeRecepcao2 SCAN_RecepcaoH;
        private nota.wsSCANHRetRecepcao2.nfeCabecMsg SCAN_RetRecepcaoH_cabeca;
        private nota.wsSCANHRetRecepcao2.NfeRetRecepcao2 SCAN_RetRecepcaoH;
        private nota.wsSCANHInutilizacao2.nfeCabecMsg SCAN_InutilizacaoH_cabeca;
        private nota.wsSCANHInutilizacao2.NfeInutilizacao2 SCAN_InutilizacaoH;
        private nota.wsSCANHConsulta2.nfeCabecMsg SCAN_ConsultaH_cabeca;
        private nota.wsSCANHConsulta2.NfeConsulta2 SCAN_ConsultaH;

        private nota.wsSCANPStatusServico2.nfeCabecMsg SCAN_StatusP_cabeca;
        private nota.wsSCANPStatusServico2.NfeStatusServico2 SCAN_StatusP;
        private nota.wsSCANPRecepcao2.nfeCabecMsg SCAN_RecepcaoP_cabeca;
        private nota.wsSCANPRecepcao2.NfeRecepcao2 SCAN_RecepcaoP;
        private nota.wsSCANPRetRecepcao2.nfeCabecMsg SCAN_RetRecepcaoP_cabeca;
        private nota.wsSCANPRetRecepcao2.NfeRetRecepcao2 SCAN_RetRecepcaoP;
        private nota.wsSCANPInutilizacao2.nfeCabecMsg SCAN_InutilizacaoP_cabeca;
        private nota.wsSCANPInutilizacao2.NfeInutilizacao2 SCAN_InutilizacaoP;
        private nota.wsSCANPConsulta2.nfeCabecMsg SCAN_ConsultaP_cabeca;
        private nota.wsSCANPConsulta2.NfeConsulta2 SCAN_ConsultaP;


        private nota.wsSPHStatusServico2.nfeCabecMsg StatusH_cabeca;
        private nota.wsSPHStatusServico2.NfeStatusServico2 StatusH;
        private nota.wsSPHInutilizacao2.nfeCabecMsg InutilizacaoH_cabeca;
        private nota.wsSPHInutilizacao2.NfeInutilizacao2 InutilizacaoH;
        private nota.wsSPHConsulta2.nfeCabecMsg ConsultaH_cabeca;
        private nota.wsSPHConsulta2.NfeConsulta2 ConsultaH;
        private nota.wsSPHRecepcaoEvento.nfeCabecMsg RecepcaoEventoH_cabeca;
        private nota.wsSPHRecepcaoEvento.RecepcaoEvento RecepcaoEventoH;
        private nota.wsSPHAutorizacao.nfeCabecMsg AutorizacaoH_cabeca;
        private nota.wsSPHAutorizacao.NfeAutorizacao AutorizacaoH;
        private nota.wsSPHRetAutorizacao.nfeCabecMsg RetAutorizacaoH_cabeca;
        private nota.wsSPHRetAutorizacao.NfeRetAutorizacao RetAutorizacaoH;


        private nota.wsSPPStatusServico2.nfeCabecMsg StatusP_cabeca;
        private nota.wsSPPStatusServico2.NfeStatusServico2 StatusP;

        /// <summary>
        /// The Ba fields are placed beside the matching SPP fields and use their own namespaces,
        /// with type names such as NfeStatusServico instead of the 2-suffixed names.
        /// </summary>
        private nota.wsStatusBa.nfeCabecMsg StatusBa_cabeca;
        private nota.wsStatusBa.NfeStatusServico StatusBa;

        private nota.wsSPPInutilizacao2.nfeCabecMsg InutilizacaoP_cabeca;
        private nota.wsSPPInutilizacao2.NfeInutilizacao2 InutilizacaoP;

        private nota.wsInuBa.nfeCabecMsg InutilizacaoBa_cabeca;
        private nota.wsInuBa.NfeInutilizacao InutilizacaoBa;

        private nota.wsSPPConsulta2.nfeCabecMsg ConsultaP_cabeca;
        private nota.wsSPPConsulta2.NfeConsulta2 ConsultaP;

        private nota.wsConsultaBa.nfeCabecMsg ConsultaBa_cabeca;
        private nota.wsConsultaBa.NfeConsulta ConsultaBa;

        private nota.wsSPPRecepcaoEvento.nfeCabecMsg RecepcaoEventoP_cabeca;
        private nota.wsSPPRecepcaoEvento.RecepcaoEvento RecepcaoEventoP;

        private nota.wsEventoBa.nfeCabecMsg RecepcaoEventoBa_cabeca;
        private nota.wsEventoBa.RecepcaoEvento RecepcaoEventoBa;


        private nota.wsSPPAutorizacao.nfeCabecMsg AutorizacaoP_cabeca;
        private nota.wsSPPAutorizacao.NfeAutorizacao AutorizacaoP;

        private nota.wsAutBa.nfeCabecMsg AutorizacaoBa_cabeca;
        private nota.wsAutBa.NfeAutorizacao AutorizacaoBa;

        private nota.wsSPPRetAutorizacao.nfeCabecMsg RetAutorizacaoP_cabeca;
        private nota.wsSPPRetAutorizacao.NfeRetAutorizacao RetAutorizacaoP;

        private nota.wsRetAutoBa.nfeCabecMsg RetAutorizacaoBa_cabeca;
        private nota.wsRetAutoBa.NfeRetAutorizacao RetAutorizacaoBa;

        // Evento de CONTIGENCIA SVGRS
        private nota.wsSVCRSHStatus.nfeCabecMsg SVCR_StatusH_cabeca;
        private nota.wsSVCRSHStatus.NfeStatusServico2 SVCR_StatusH;
        private nota.wsSVCRSHRecepcao.nfeCabecMsg SVCR_RecepcaoH_cabeca;
        private nota.wsSVCRSHRecepcao.NfeRecepcao2 SVCR_RecepcaoH;
        private nota.wsSVCRSHRetRecepcao.nfeCabecMsg SVCR_RetRecepcaoH_cabeca;
        private nota.wsSVCRSHRetRecepcao.NfeRetRecepcao2 SVCR_RetRecepcaoH;
        private nota.wsSVCRSHConsulta.nfeCabecMsg SVCR_ConsultaH_cabeca;
        private nota.wsSVCRSHConsulta.NfeConsulta2 SVCR_ConsultaH;

        private nota.WsSVCRSHAutorizacao.nfeCabecMsg SVCR_AutorizacaoH_cabeca;
        private nota.WsSVCRSHAutorizacao.NfeAutorizacao SVCR_AutorizacaoH;

        private nota.wsSVCRSHRetAutorizacao.nfeCabecMsg SVCR_RetAutorizacaoH_cabeca;
        private nota.wsSVCRSHRetAutorizacao.NfeRetAutorizacao SVCR_RetAutorizacaoH;



        private nota.wsSVCRSPStatus.nfeCabecMsg SVCR_StatusP_cabeca;
        private nota.wsSVCRSPStatus.NfeStatusServico2 SVCR_StatusP;
        private nota.wsSVCRSPRecepcao.nfeCabecMsg SVCR_RecepcaoP_cabeca;
        private nota.wsSVCRSPRecepcao.NfeRecepcao2 SVCR_RecepcaoP;
        private nota.wsSVCRSPRetRecepcao.nfeCabecMsg SVCR_RetRecepcaoP_cabeca;
        private nota.wsSVCRSPRetRecepcao.NfeRetRecepcao2 SVCR_RetRecepcaoP;
        private nota.WsSVCRSPConsulta.nfeCabecMsg SVCR_ConsultaP_cabeca;
        private nota.WsSVCRSPConsulta.NfeConsulta2 SVCR_ConsultaP;

        private nota.WsSVCRSPAutorizacao.nfeCabecMsg SVCR_AutorizacaoP_cabeca;
        private nota.WsSVCRSPAutorizacao.NfeAutorizacao SVCR_AutorizacaoP;

        private nota.WsSVCRSPRetAutorizacao.nfeCabecMsg SVCR_RetAutorizacaoP_cabeca;
        private nota.WsSVCRSPRetAutorizacao.NfeRetAutorizacao SVCR_RetAutorizacaoP;

        /// <summary>
        /// BaseDirectory normally ends with a separator, so plain concatenation works: a base of X\
        /// gives X\nota_eletronica\envio. Without that trailing separator the folder name would be
        /// glued onto the last directory name.
        /// </summary>
        public string vPastaXMLEnvio = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\envio";
        /// <summary>
        /// Unlike its neighbours this path uses Path.Combine and adds a third segment read from the
        /// application settings when the object is built. If that setting is empty the result ends
        /// in enviados\, and if it is a rooted path Path.Combine discards the earlier segments.
        /// </summary>
        public string vPastaXMLEnviados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_eletronica\\enviados\\", Mestre.Properties.Settings.Default.SettingCnpj);
        public string vPastaXMLRetorno = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\retorno";
        public string vPastaXMLErro = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\erros";
        public string vPastaXMLLotes = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\lotes";

        /// <summary>
        /// Version string kept apart from cVersaoDados, so changing the data version through the
        /// constructor leaves this one at "1.00".
        /// </summary>
        private string cVersaoDados_eventos = "1.00";

        /// <summary>
        /// Null until a caller assigns it; the class does not load a certificate in the code shown.
        /// </summary>
        public X509Certificate2 oCertificado { get; set; }

        /// <summary>
        /// Callers can read these results, but only code inside this class, across all its partial
        /// parts, can set them. Until that happens the int values are 0 and the strings are null.
        /// </summary>
        public int vResultado { get; private set; }
        public string vResultadoString { get; private set; }
        public string vXMLStringAssinado { get; private set; }
        public int Retorno { get; private set; }
        public string RetornoString { get; private set; }
        public int nRetornoTipoArq { get; private set; }
        public string cRetornoTipoArq { get; private set; }
        public string cArquivoSchema { get; private set; }

        /// <summary>
        /// Both have public setters and default to 0, so a caller that never sets them leaves them
        /// at 0.
        /// </summary>
        public int vUF { get; set; }
        public int vAmbiente { get; set; }
        public string vStrXmlRetorno { get; private set; }
        public string vArqXMLRetorno { get; private set; }
        /// <summary>
        /// Publicly settable, so a caller can supply this string directly; it is null until then.
        /// </summary>
        public string vXmlNfeDadosMsg { get; set; }


        /// <summary>
        /// Public field that defaults to true; callers can turn it off before making later calls.
        /// </summary>
        public bool utilizar_ssl = true;

        /// <summary>
        /// Holds the base directory as a prefix; it reads the same source as the folder paths
        /// above.
        /// </summary>
        private string path_ = AppDomain.CurrentDomain.BaseDirectory.ToString();


        /// <summary>
        /// Defaults to 0 until a caller sets it.
        /// </summary>
        public int TpEmis { get; set; }
        public string ErroRetorno { get; set; }
        #endregion



        /// <summary>
        /// SVCR_AN groups repeat the pattern with the wsSVCANP and wsSVCANH namespaces.
        /// </summary>
        private nota.wsSVCANPStatus.nfeCabecMsg SVCR_AN_StatusP_cabeca;
        private nota.wsSVCANPStatus.NfeStatusServico2 SVCR_AN_StatusP;
        private nota.wsSVCANPRecepcao.nfeCabecMsg SVCR_AN_RecepcaoP_cabeca;
        private nota.wsSVCANPRecepcao.NfeRecepcao2 SVCR_AN_RecepcaoP;
        private nota.wsSVCANPRetRecepcao.nfeCabecMsg SVCR_AN_RetRecepcaoP_cabeca;
        private nota.wsSVCANPRetRecepcao.NfeRetRecepcao2 SVCR_AN_RetRecepcaoP;
        private nota.wsSVCANPConsulta.nfeCabecMsg SVCR_AN_ConsultaP_cabeca;
        private nota.wsSVCANPConsulta.NfeConsulta2 SVCR_AN_ConsultaP;

        private nota.wsSVCANPAutorizacao.nfeCabecMsg SVCR_AN_AutorizacaoP_cabeca;
        private nota.wsSVCANPAutorizacao.NfeAutorizacao SVCR_AN_AutorizacaoP;

        private nota.wsSVCANPRetAutorizacao.nfeCabecMsg SVCR_AN_RetAutorizacaoP_cabeca;
        private nota.wsSVCANPRetAutorizacao.NfeRetAutorizacao SVCR_AN_RetAutorizacaoP;

        /// <summary>
        /// These 400 clients have no matching header fields and are declared without being created,
        /// so they stay null until assigned.
        /// </summary>
        private nota.wsContConsulta400.NFeConsultaProtocolo4 wsContCons400;
        private nota.wsContAut400.NFeAutorizacao4 wsContAut400;
        private nota.wsContRecep400.NFeRecepcaoEvento4 wsContEvento400;
        private nota.wsContRetAut400.NFeRetAutorizacao4 wsContRetAut400;
        private nota.wsContStatus400.NFeStatusServico4 wsContStatus400;


        /// <summary>
        /// Same five operations as the group above, taken from the wsContRS namespaces.
        /// </summary>
        private nota.wsContRSConsulta400.NFeConsultaProtocolo4 wsContRsCons400;
        private nota.wsContRSAut400.NFeAutorizacao4 wsContRSAutoriza;
        private nota.wsContRSRecep400.NFeRecepcaoEvento4 wsContRSRecep;
        private nota.wsContRSRetAut400.NFeRetAutorizacao4 wsContRSRetAutoriza400;
        private nota.wsContRSStatus400.NFeStatusServico4 wsContRSStatus400;

        private nota.wsSVCANHStatus.nfeCabecMsg SVCR_AN_StatusH_cabeca;
        private nota.wsSVCANHStatus.NfeStatusServico2 SVCR_AN_StatusH;
        private nota.wsSVCANHRecepcao.nfeCabecMsg SVCR_AN_RecepcaoH_cabeca;
        private nota.wsSVCANHRecepcao.NfeRecepcao2 SVCR_AN_RecepcaoH;
        private nota.wsSVCANHRetRecepcao.nfeCabecMsg SVCR_AN_RetRecepcaoH_cabeca;
        private nota.wsSVCANHRetRecepcao.NfeRetRecepcao2 SVCR_AN_RetRecepcaoH;
        private nota.wsSVCANHConsulta.nfeCabecMsg SVCR_AN_ConsultaH_cabeca;
        private nota.wsSVCANHConsulta.NfeConsulta2 SVCR_AN_ConsultaH;

        private nota.wsSVCANHAutorizacao.nfeCabecMsg SVCR_AN_AutorizacaoH_cabeca;
        private nota.wsSVCANHAutorizacao.NfeAutorizacao SVCR_AN_AutorizacaoH;

        private nota.wsSVCANHRetAutorizacao.nfeCabecMsg SVCR_AN_RetAutorizacaoH_cabeca;
        private nota.wsSVCANHRetAutorizacao.NfeRetAutorizacao SVCR_AN_RetAutorizacaoH;

        // Evento do normal

        private wsStatus400.NFeStatusServico4 Status400 = new wsStatus400.NFeStatusServico4();
        /// <summary>
        /// This client and the ones below are built by field initializers, so each new instance
        /// creates them before its constructor body runs.
        /// </summary>
        private wsInutilizacao400.NFeInutilizacao4 inutilizacao400 = new wsInutilizacao400.NFeInutilizacao4();

        // Evento do normal
        private wsAutorizacao400.NFeAutorizacao4 autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
        private wsRetAutorizacao400.NFeRetAutorizacao4 retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
        private wsRecepcao400.NFeRecepcaoEvento4 Recepcao400 = new wsRecepcao400.NFeRecepcaoEvento4();
        private wsConsulta400.NFeConsultaProtocolo4 Consulta400 = new wsConsulta400.NFeConsultaProtocolo4();

        /// <summary>
        /// Public field that starts at 1; callers may overwrite it.
        /// </summary>
        public int Tipo_Cancelamento = 1;
        /// <summary>
        /// Starts true; only assignments elsewhere in the class or by callers can make it false.
        /// </summary>
        public bool sucesso_cancelamento_eventos = true;
        /// <summary>
        /// Both tables start with no columns or rows; the constructors call CriaColunasWebService
        /// first, before the folder steps.
        /// </summary>
        private DataTable dtEnderecoWebService = new DataTable();
        private DataTable dtEnderecoWebServiceScan = new DataTable();

        /// <summary>
        /// Field initializers have already run when this body starts, so the folder paths and the
        /// 400 clients are in place.
        /// </summary>
        public nota_eletronica(string versao)
        {
            // Assigned before the setup calls so that they see the caller's version and not the
            // "3.10" default; a null argument would be stored as given.
            cVersaoDados = versao;
            // The order CriaColunasWebService, then VerificaPastas, then OrganizarPastas is the
            // same in both constructors.
            CriaColunasWebService();
            VerificaPastas();
            OrganizarPastas();
        }

        /// <summary>
        /// Keeps cVersaoDados at "3.10" and otherwise runs the same setup sequence as the
        /// constructor that takes a version.
        /// </summary>
        public nota_eletronica()
        {
            CriaColunasWebService();
            VerificaPastas();
            OrganizarPastas();
        }
    }
}
