/*
 * Sends NF-e request XML to SEFAZ web services and stores or reports the answer. acessa_sefaz
 * reads the request from a file path held in a field and parses it. It then picks one generated
 * service client from the operation name, the emission type TpEmis, the environment vAmbiente, the
 * layout version cVersaoDados and the state code vUF, and keeps the response in vStrXmlRetorno
 * before handing file suffixes to GravarXmlRetorno, or to GravarArqErroServico when the call
 * throws. The status check shows the call order this needs: VerStatusServico writes a consStatServ
 * request file and stores its path in vXmlNfeDadosMsg, StatusServico sends it with tipo "N", and
 * VerStatusServico then reads xMotivo from the file at vArqXMLRetorno and deletes it.
 * MoveDeleteArq deletes a file, or moves it into a per-month subfolder and replaces any file of
 * the same name there.
 */
using System;
using System.IO;
using System.Net;
using System.Data.SqlClient;
using System.Xml;
using System.Security.Cryptography;
using Ionic.Zip;
using System.Net.Http;

namespace nota
{
    public partial class nota_eletronica
    {
        #region TRABALHO DE PENSAMENTOS E SELECOES E ARRAY E DATAS
        /// <summary>
        /// Returns true when the chosen service call and GravarXmlRetorno both finish without
        /// throwing, and false when either throws; StatusServico uses this flag to decide whether
        /// to remove its request file. tipo_acesso chooses the operation. cFinalArqEnvio and
        /// cFinalArqRetorno are suffixes without extension, to which ".xml" is appended, or ".err"
        /// for the result on failure. Shared fields written here: ErroRetorno, vStrXmlRetorno,
        /// Tipo_Cancelamento, and the Proxy and sometimes Credentials of whichever client is used.
        /// </summary>
        public bool acessa_sefaz(string tipo_acesso, string cFinalArqEnvio, string cFinalArqRetorno, string tipo)
        {
            
            // ServicePointManager.SecurityProtocol is process-wide, so when utilizar_ssl is false
            // every later HTTPS connection in the process, not just this call, is limited to TLS
            // 1.2; when it is true the current setting is left as it was.
            if (!utilizar_ssl)
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Starts false and becomes true only after both the service call and GravarXmlRetorno
            // have returned.
            bool WS_Processa = false;
            // Cleared first so a message left by an earlier failed call does not survive a
            // successful one; it is set again only in the catch block.
            ErroRetorno = null;
            string strVet = "";
            // With tipo "N" the message comes from vXmlNfeDadosMsg, which StatusServico fills with
            // the request file written by CriarArqXMLStatusServico. Every other tipo value,
            // including "E" for events, reads arquivoXML_saida instead.
            // os pedidos que não são eventos gravam o retorno na pasta retorno, mesmo depois de um evento
            if (tipo == "N") Tipo_Cancelamento = 1;
            if(tipo=="N")
                strVet = XmlToString(vXmlNfeDadosMsg);
            else
                strVet = XmlToString(arquivoXML_saida);
            XmlDocument oXMLDoc = new XmlDocument();

            // Keeps whitespace text nodes exactly as read, so the element passed to the service
            // keeps the request's own layout instead of being reformatted.
            oXMLDoc.PreserveWhitespace = true;

            // Parsing runs before the try block, so malformed request text makes LoadXml throw
            // straight to the caller: no .err file is written, no message box appears and
            // ErroRetorno stays null.
            oXMLDoc.LoadXml(strVet);
            XmlNode oRoot = null;
            // Only the root element is sent; each client method below takes this node and returns
            // a node whose OuterXml becomes the stored response text.
            oRoot = oXMLDoc.DocumentElement;

            // Reset so that, if no branch below matches, the response is empty rather than the
            // previous call's text.
            vStrXmlRetorno = string.Empty;

            // One proxy object, with a NetworkCredential that has no user name or password, is
            // created per call and assigned to whichever client is chosen, replacing any proxy
            // that client held from an earlier call.
            WebProxy proxy_ = new WebProxy();
            proxy_.Credentials = new NetworkCredential();

            try
            {   
                // Routing reads four shared fields besides tipo_acesso: TpEmis picks the
                // contingency branch (3, 6 or 7; any other value takes the normal one), vAmbiente
                // 1 picks the client used in production, cVersaoDados picks the 3.10 or 4.00
                // client family, and vUF 29 picks the state-specific client under 3.10. A
                // tipo_acesso not listed here, or a version that no branch tests, calls nothing
                // and still falls through to GravarXmlRetorno with an empty response.
                switch (tipo_acesso)
                {
                    case "STATUS":
                        // TpEmis 3 ignores cVersaoDados here: both SCAN clients use
                        // nfeStatusServicoNF2, so TpEmis 3 with vAmbiente 2 calls SCAN_StatusH
                        // whatever the version.
                        if (TpEmis == 3)//seleciona a transmissao  de status para contingencia de scan
                        {
                            if (vAmbiente == 1)
                            {
                                SCAN_StatusP.Proxy = proxy_;
                                // SCAN status uses the P client when vAmbiente is 1 and the H
                                // client otherwise; only the text of the response root is kept.
                                vStrXmlRetorno = SCAN_StatusP.nfeStatusServicoNF2(oRoot).OuterXml;
                            }
                            else
                            {
                                SCAN_StatusH.Proxy = proxy_;
                                vStrXmlRetorno = SCAN_StatusH.nfeStatusServicoNF2(oRoot).OuterXml;
                            }
                        }
                        else if (TpEmis == 6)//seleciona a transmissao  de status para contingencia SVC-AN
                        {
                            if (vAmbiente == 1)
                            {
                                // In production any version other than "3.10" reaches
                                // wsContStatus400, while the non-production branch below calls it
                                // only for exactly "4.00"; wsContStatus400 serves both
                                // environments and is given no Credentials.
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_StatusP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_StatusP.nfeStatusServicoNF2(oRoot).OuterXml;
                                }
                                else
                                {
                                    wsContStatus400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContStatus400.nfeStatusServicoNF(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_StatusH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_StatusH.nfeStatusServicoNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    wsContStatus400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContStatus400.nfeStatusServicoNF(oRoot).OuterXml;
                                }

                            }
                        }
                        else if (TpEmis == 7)//seleciona a transmissao  de status para contingencia SVC-RS
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_StatusP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_StatusP.nfeStatusServicoNF2(oRoot).OuterXml;

                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    // Under 4.00 the contingency clients are shared by both
                                    // environments; only 3.10 has separate P and H clients.
                                    wsContRSStatus400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContRSStatus400.nfeStatusServicoNF(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_StatusH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_StatusH.nfeStatusServicoNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    wsContRSStatus400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContRSStatus400.nfeStatusServicoNF(oRoot).OuterXml;
                                }
                            }
                        }
                        else
                        {
                            if (vAmbiente == 1)//Produção
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    // Under 3.10, vUF 29 uses StatusBa and its nfeStatusServicoNF
                                    // method in both environments, because the test branch below
                                    // picks the same client; every other state uses StatusP or
                                    // StatusH with nfeStatusServicoNF2.
                                    if (vUF == 29)//Bahia
                                    {
                                        StatusBa.Proxy = proxy_;
                                        vStrXmlRetorno = StatusBa.nfeStatusServicoNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        StatusP.Proxy = proxy_;
                                        vStrXmlRetorno = StatusP.nfeStatusServicoNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    // Each 4.00 call on the normal branch replaces the client's
                                    // Credentials with a new, empty NetworkCredential before
                                    // sending; Status400 serves both environments, so vAmbiente
                                    // does not change the client for 4.00.
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Status400.Proxy = proxy_;
                                    Status400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = Status400.nfeStatusServicoNF(oRoot).OuterXml;
                                }

                            }
                            else//teste
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        StatusBa.Proxy = proxy_;
                                        vStrXmlRetorno = StatusBa.nfeStatusServicoNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        // The non-production 3.10 path mirrors production; only
                                        // the client changes, from StatusP to StatusH.
                                        StatusH.Proxy = proxy_;
                                        vStrXmlRetorno = StatusH.nfeStatusServicoNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Status400.Proxy = proxy_;
                                    Status400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = Status400.nfeStatusServicoNF(oRoot).OuterXml;
                                }
                            }
                        }
                        break;

                    case "RECEPCAO":
                        // With tipo "E" the request goes to nfeRecepcaoEvento and TpEmis is never
                        // consulted, so events reach the same clients in every contingency mode;
                        // any other tipo sends a batch through nfeAutorizacaoLote.
                        if (tipo == "E")
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        RecepcaoEventoBa.Proxy = proxy_;
                                        vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        RecepcaoEventoP.Proxy = proxy_;
                                        vStrXmlRetorno = RecepcaoEventoP.nfeRecepcaoEvento(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    // Recepcao400 handles 4.00 events in both environments, and
                                    // CANCELAMENTO_EVENTO and CONCILIACAO_EVENTO below call the
                                    // same client.
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Recepcao400.Proxy = proxy_;
                                    Recepcao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        RecepcaoEventoBa.Proxy = proxy_;
                                        vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        // Under 3.10 outside production, events use
                                        // RecepcaoEventoH unless vUF is 29, which keeps
                                        // RecepcaoEventoBa as in production.
                                        RecepcaoEventoH.Proxy = proxy_;
                                        vStrXmlRetorno = RecepcaoEventoH.nfeRecepcaoEvento(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Recepcao400.Proxy = proxy_;
                                    Recepcao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                        }
                        else
                        {
                            // The batch path has no TpEmis 3 branch, so TpEmis 3 falls into the
                            // normal else below; only 6 and 7 switch to contingency clients.
                            if (TpEmis == 6)
                            {
                                if (vAmbiente == 1)
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        SVCR_AN_AutorizacaoP.Proxy = proxy_;
                                        vStrXmlRetorno = SVCR_AN_AutorizacaoP.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        // Any version other than 3.10 reaches wsContAut400 here,
                                        // in either environment, and no Credentials are set on it.
                                        wsContAut400.Proxy = proxy_;
                                        vStrXmlRetorno = wsContAut400.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                                else
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        SVCR_AN_AutorizacaoH.Proxy = proxy_;
                                        vStrXmlRetorno = SVCR_AN_AutorizacaoH.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        wsContAut400.Proxy = proxy_;
                                        vStrXmlRetorno = wsContAut400.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                            }
                            else if (TpEmis == 7)
                            {
                                if (vAmbiente == 1)
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        SVCR_AutorizacaoP.Proxy = proxy_;
                                        vStrXmlRetorno = SVCR_AutorizacaoP.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        wsContRSAutoriza.Proxy = proxy_;
                                        vStrXmlRetorno = wsContRSAutoriza.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }

                                }
                                else
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        SVCR_AutorizacaoH.Proxy = proxy_;
                                        vStrXmlRetorno = SVCR_AutorizacaoH.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        wsContRSAutoriza.Proxy = proxy_;
                                        // wsContRSAutoriza serves both environments for any
                                        // version other than 3.10, and no Credentials are set on
                                        // it.
                                        vStrXmlRetorno = wsContRSAutoriza.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }

                                }

                            }
                            else
                            {
                                if (vAmbiente == 1)
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        // For example, vAmbiente 1, cVersaoDados "3.10" and vUF 29
                                        // call AutorizacaoBa.nfeAutorizacaoLote; the same settings
                                        // with any other vUF call AutorizacaoP instead.
                                        if (vUF == 29)
                                        {
                                            AutorizacaoBa.Proxy = proxy_;
                                            vStrXmlRetorno = AutorizacaoBa.nfeAutorizacaoLote(oRoot).OuterXml;
                                        }
                                        else
                                        {
                                            AutorizacaoP.Proxy = proxy_;
                                            vStrXmlRetorno = AutorizacaoP.nfeAutorizacaoLote(oRoot).OuterXml;
                                        }
                                    }
                                    else if (cVersaoDados == "4.00")
                                    {
                                        // For 4.00, autorizacao400 is used in both environments
                                        // and for every state, with a fresh empty credential on
                                        // each call.
                                        NetworkCredential cred_alagoas = new NetworkCredential();
                                        autorizacao400.Proxy = proxy_;
                                        autorizacao400.Credentials = cred_alagoas;
                                        vStrXmlRetorno = autorizacao400.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                                else
                                {
                                    if (cVersaoDados == "3.10")
                                    {
                                        if (vUF == 29)
                                        {
                                            AutorizacaoBa.Proxy = proxy_;
                                            vStrXmlRetorno = AutorizacaoBa.nfeAutorizacaoLote(oRoot).OuterXml;
                                        }
                                        else
                                        {
                                            AutorizacaoH.Proxy = proxy_;
                                            vStrXmlRetorno = AutorizacaoH.nfeAutorizacaoLote(oRoot).OuterXml;
                                        }
                                    }
                                    else if (cVersaoDados == "4.00")
                                    {
                                        NetworkCredential cred_alagoas = new NetworkCredential();
                                        autorizacao400.Proxy = proxy_;
                                        autorizacao400.Credentials = cred_alagoas;
                                        vStrXmlRetorno = autorizacao400.nfeAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                            }

                        }
                        break;

                    case "RET_RECEPCAO":
                        if (TpEmis == 3)//RETORNO scan
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SCAN_RetRecepcaoP.Proxy = proxy_;
                                    vStrXmlRetorno = SCAN_RetRecepcaoP.nfeRetRecepcao2(oRoot).OuterXml;
                                }
                                else { }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SCAN_RetRecepcaoH.Proxy = proxy_;
                                    vStrXmlRetorno = SCAN_RetRecepcaoH.nfeRetRecepcao2(oRoot).OuterXml;
                                }
                                else { }
                            }
                        }
                        else if (TpEmis == 6)//SVC-AN RETORNO
                        {
                            // SVC-AN result queries use nfeRetAutorizacaoLote under both versions;
                            // unlike the STATUS and batch contingency branches, wsContRetAut400
                            // here is given a fresh empty credential.
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_RetAutorizacaoP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_RetAutorizacaoP.nfeRetAutorizacaoLote(oRoot).OuterXml;

                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    wsContRetAut400.Proxy = proxy_;
                                    wsContRetAut400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = wsContRetAut400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_RetAutorizacaoH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_RetAutorizacaoH.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    wsContRetAut400.Proxy = proxy_;
                                    wsContRetAut400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = wsContRetAut400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                        }
                        else if (TpEmis == 7)//SVC-RS RETORNO
                        {
                            if (vAmbiente == 1)//Produção
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    // Under 3.10 the SVC-RS branch answers through
                                    // nfeRetRecepcao2, while under 4.00 it uses
                                    // nfeRetAutorizacaoLote on wsContRSRetAutoriza400.
                                    SVCR_RetRecepcaoP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_RetRecepcaoP.nfeRetRecepcao2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    wsContRSRetAutoriza400.Proxy = proxy_;
                                    wsContRSRetAutoriza400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = wsContRSRetAutoriza400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_RetRecepcaoH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_RetRecepcaoH.nfeRetRecepcao2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    wsContRSRetAutoriza400.Proxy = proxy_;
                                    wsContRSRetAutoriza400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = wsContRSRetAutoriza400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                        }
                        else
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    // Same vUF 29 split as in the other 3.10 branches:
                                    // RetAutorizacaoBa serves both environments.
                                    if (vUF == 29)
                                    {
                                        RetAutorizacaoBa.Proxy = proxy_;
                                        vStrXmlRetorno = RetAutorizacaoBa.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        RetAutorizacaoP.Proxy = proxy_;
                                        vStrXmlRetorno = RetAutorizacaoP.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    retAutorizacao400.Proxy = proxy_;
                                    retAutorizacao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = retAutorizacao400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        RetAutorizacaoBa.Proxy = proxy_;
                                        vStrXmlRetorno = RetAutorizacaoBa.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        RetAutorizacaoH.Proxy = proxy_;
                                        vStrXmlRetorno = RetAutorizacaoH.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    retAutorizacao400.Proxy = proxy_;
                                    retAutorizacao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = retAutorizacao400.nfeRetAutorizacaoLote(oRoot).OuterXml;
                                }
                            }
                        }
                        break;

                    case "CANCELAMENTO_EVENTO":
                        // CANCELAMENTO_EVENTO is routed exactly like RECEPCAO with tipo "E":
                        // TpEmis is not consulted, and the same RecepcaoEvento clients and
                        // Recepcao400 are called.
                        if (vAmbiente == 1)
                        {
                            if (cVersaoDados == "3.10")
                            {
                                if (vUF == 29)
                                {
                                    RecepcaoEventoBa.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                                else
                                {
                                    RecepcaoEventoP.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoP.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                            else if (cVersaoDados == "4.00")
                            {
                                NetworkCredential cred_alagoas = new NetworkCredential();
                                Recepcao400.Proxy = proxy_;
                                Recepcao400.Credentials = cred_alagoas;
                                vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                            }
                        }
                        else
                        {
                            if (cVersaoDados == "3.10")
                            {
                                if (vUF == 29)
                                {
                                    RecepcaoEventoBa.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                                else
                                {
                                    RecepcaoEventoH.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoH.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                            else if (cVersaoDados == "4.00")
                            {
                                NetworkCredential cred_alagoas = new NetworkCredential();
                                Recepcao400.Proxy = proxy_;
                                Recepcao400.Credentials = cred_alagoas;
                                vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                            }
                        }
                        
                        break;

                    case "CONCILIACAO_EVENTO":
                        // CONCILIACAO_EVENTO repeats the CANCELAMENTO_EVENTO routing client for
                        // client, so the three event paths reach the same endpoints only while
                        // their branches are edited together.
                        if (vAmbiente == 1)
                         {
                            if (cVersaoDados == "3.10")
                            {
                                if (vUF == 29)
                                {
                                    RecepcaoEventoBa.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                                else
                                {
                                    RecepcaoEventoP.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoP.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                            else if (cVersaoDados == "4.00")
                            {
                                NetworkCredential cred_alagoas = new NetworkCredential();
                                Recepcao400.Proxy = proxy_;
                                Recepcao400.Credentials = cred_alagoas;
                                vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                            }
                        }
                        else 
                        {
                            if (cVersaoDados == "3.10")
                            {
                                if (vUF == 29)
                                {
                                    RecepcaoEventoBa.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoBa.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                                else
                                {
                                    RecepcaoEventoH.Proxy = proxy_;
                                    vStrXmlRetorno = RecepcaoEventoH.nfeRecepcaoEvento(oRoot).OuterXml;
                                }
                            }
                            else if (cVersaoDados == "4.00")
                            {
                                NetworkCredential cred_alagoas = new NetworkCredential();
                                Recepcao400.Proxy = proxy_;
                                Recepcao400.Credentials = cred_alagoas;
                                vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(oRoot).OuterXml;
                            }
                        }
                        break;

                    case "INUTILIZACAO":
                        // INUTILIZACAO has a SCAN branch but no TpEmis 6 or 7 branch, so those
                        // modes use the normal clients below; the SCAN branch ignores
                        // cVersaoDados.
                        if (TpEmis == 3)
                        {
                            if (vAmbiente == 1)
                            {
                                SCAN_InutilizacaoP.Proxy = proxy_;
                                vStrXmlRetorno = SCAN_InutilizacaoP.nfeInutilizacaoNF2(oRoot).OuterXml;
                            }
                            else
                            {
                                SCAN_InutilizacaoH.Proxy = proxy_;
                                vStrXmlRetorno = SCAN_InutilizacaoH.nfeInutilizacaoNF2(oRoot).OuterXml;
                            }
                        }
                        else
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    // vUF 29 calls nfeInutilizacaoNF on InutilizacaoBa while other
                                    // states call nfeInutilizacaoNF2; the method name depends on
                                    // the client, not on the environment.
                                    if (vUF == 29)
                                    {
                                        InutilizacaoBa.Proxy = proxy_;
                                        vStrXmlRetorno = InutilizacaoBa.nfeInutilizacaoNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        InutilizacaoP.Proxy = proxy_;
                                        vStrXmlRetorno = InutilizacaoP.nfeInutilizacaoNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    inutilizacao400.Proxy = proxy_;
                                    inutilizacao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = inutilizacao400.nfeInutilizacaoNF(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        InutilizacaoBa.Proxy = proxy_;
                                        vStrXmlRetorno = InutilizacaoBa.nfeInutilizacaoNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        InutilizacaoH.Proxy = proxy_;
                                        vStrXmlRetorno = InutilizacaoH.nfeInutilizacaoNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    // inutilizacao400 serves both environments and every state
                                    // under 4.00.
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    inutilizacao400.Proxy = proxy_;
                                    inutilizacao400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = inutilizacao400.nfeInutilizacaoNF(oRoot).OuterXml;
                                }
                            }
                        }
                        break;

                    case "CONSULTA":
                        // Like STATUS and RET_RECEPCAO, CONSULTA has branches for TpEmis 3, 6 and
                        // 7; its SCAN branch ignores cVersaoDados.
                        if (TpEmis == 3)
                        {
                            if (vAmbiente == 1)
                            {
                                SCAN_ConsultaP.Proxy = proxy_;
                                vStrXmlRetorno = SCAN_ConsultaP.nfeConsultaNF2(oRoot).OuterXml;
                            }
                            else
                            {
                                SCAN_ConsultaH.Proxy = proxy_;
                                vStrXmlRetorno = SCAN_ConsultaH.nfeConsultaNF2(oRoot).OuterXml;
                            }
                        }
                        else if (TpEmis == 6)//SVC-AN
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_ConsultaP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_ConsultaP.nfeConsultaNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    // wsContCons400 and wsContRsCons400 get no Credentials, unlike
                                    // Consulta400 on the normal branch.
                                    wsContCons400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContCons400.nfeConsultaNF(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_AN_ConsultaH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_AN_ConsultaH.nfeConsultaNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    wsContCons400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContCons400.nfeConsultaNF(oRoot).OuterXml;
                                }

                            }
                        }
                        else if (TpEmis == 7)//SVC-RS
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_ConsultaP.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_ConsultaP.nfeConsultaNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    wsContRsCons400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContRsCons400.nfeConsultaNF(oRoot).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    SVCR_ConsultaH.Proxy = proxy_;
                                    vStrXmlRetorno = SVCR_ConsultaH.nfeConsultaNF2(oRoot).OuterXml;
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    wsContRsCons400.Proxy = proxy_;
                                    vStrXmlRetorno = wsContRsCons400.nfeConsultaNF(oRoot).OuterXml;
                                }
                            }
                        }
                        else
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    // ConsultaBa is called through nfeConsultaNF, while ConsultaP
                                    // and ConsultaH use nfeConsultaNF2.
                                    if (vUF == 29)
                                    {
                                        ConsultaBa.Proxy = proxy_;
                                        vStrXmlRetorno = ConsultaBa.nfeConsultaNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        ConsultaP.Proxy = proxy_;
                                        vStrXmlRetorno = ConsultaP.nfeConsultaNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Consulta400.Proxy = proxy_;
                                    Consulta400.Credentials = cred_alagoas;
                                    vStrXmlRetorno = Consulta400.nfeConsultaNF(oRoot).OuterXml;
                                }

                            }
                            else
                            {
                                if (cVersaoDados == "3.10")
                                {
                                    if (vUF == 29)
                                    {
                                        ConsultaBa.Proxy = proxy_;
                                        vStrXmlRetorno = ConsultaBa.nfeConsultaNF(oRoot).OuterXml;
                                    }
                                    else
                                    {
                                        ConsultaH.Proxy = proxy_;
                                        vStrXmlRetorno = ConsultaH.nfeConsultaNF2(oRoot).OuterXml;
                                    }
                                }
                                else if (cVersaoDados == "4.00")
                                {
                                    NetworkCredential cred_alagoas = new NetworkCredential();
                                    Consulta400.Proxy = proxy_;
                                    Consulta400.Credentials = cred_alagoas;
                                    // Consulta400 serves both environments, so for 4.00 on the
                                    // normal branch the only change made on each call is the fresh
                                    // credential.
                                    vStrXmlRetorno = Consulta400.nfeConsultaNF(oRoot).OuterXml;
                                }
                            }
                        }
                        break;
                }

                // Reached whether or not a branch matched. With StatusServico's suffixes this
                // becomes GravarXmlRetorno("-ped-sta.xml", "-sta.xml"). If that call throws, the
                // catch below still runs and the method returns false.
                GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");
                WS_Processa = true;
            }
            catch (Exception e)
            {
                // The request suffix keeps .xml but the result gets .err, so StatusServico's call
                // produces ("-ped-sta.xml", "-sta.err") together with the full exception text from
                // e.ToString(), stack trace included.
                GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", e.ToString());
                WS_Processa = false;
                ErroRetorno = e.Message;
                // Only a message containing the AXIS text gets the fixed Portuguese notice; every
                // other failure shows e.Message as is. Either box is modal and blocks the calling
                // thread until the user closes it.
                if (e.Message.Contains("The AXIS engine could not find a target"))
                {
                    System.Windows.Forms.MessageBox.Show("O servidor do SEFAZ está fora do ar, tente novamente mais tarde!");
                }
                else
                    System.Windows.Forms.MessageBox.Show(e.Message);
            }
            // This flag is the only success signal: if GravarXmlRetorno threw, vStrXmlRetorno may
            // still hold a response while false is returned.
            return WS_Processa;
        }
        /// <summary>
        /// Acts on cArquivo according to cOpcao: "M" moves it into a subfolder of caminho_ named
        /// from the current year and month in yyyyMM form, "D" deletes it if present, and any other
        /// value does nothing. caminho_ is used only by "M".
        /// </summary>
        public void MoveDeleteArq(string caminho_, string cArquivo, string cOpcao)
        {
            // Built before the option check; constructing a FileInfo does not require the file to
            // exist, so an absent file matters only when Exists or MoveTo runs.
            System.IO.FileInfo oArqExiste = new System.IO.FileInfo(cArquivo);
            if (cOpcao == "M")
            {
                // The folder name comes from the current local time, not from the file, so a file
                // moved just after a month changes lands in the new month's folder.
                string vPastaArqMes = caminho_ + "\\" + DateTime.Now.ToString("yyyyMM");
                if (!System.IO.Directory.Exists(vPastaArqMes))
                {
                    // CreateDirectory also creates any missing parent folders of caminho_.
                    System.IO.Directory.CreateDirectory(vPastaArqMes);
                }
                if (System.IO.Directory.Exists(vPastaArqMes))
                {
                    string vArqDestino = vPastaArqMes + "\\" + ExtrairNomeArq(cArquivo, ".xml") + ".xml";
                    // An existing file with the destination name is deleted first because
                    // FileInfo.MoveTo throws IOException when the target exists; the move below
                    // therefore replaces it.
                    if (System.IO.File.Exists(vArqDestino))
                    {
                        System.IO.FileInfo oArqApagar = new System.IO.FileInfo(vArqDestino);
                        if (oArqApagar.Exists)
                            oArqApagar.Delete();
                    }
                    // MoveTo throws if cArquivo does not exist, and nothing here catches it, so
                    // the exception reaches the caller.
                    oArqExiste.MoveTo(vArqDestino);
                }
                else { }
            }
            else if (cOpcao == "D")
            {
                // A missing file is skipped, so "D" on a request that was already removed does
                // nothing.
                if (oArqExiste.Exists)
                    oArqExiste.Delete();
            }
        }
        #endregion
        #region Envio_servico_NFe
        #region STATUS_DE_SERVICO
        //Monta o xml de STATUS DE SERVIÇO
        public string VerStatusServico()
        {
            // Returned unchanged when no response file is found or the file holds no xMotivo
            // element.
            string Status = "Ocorreu uma falha ao tentar obter a situação do serviço. Aguarde um momento e tente novamente.";
            // Must run before StatusServico, because acessa_sefaz reads vXmlNfeDadosMsg as the
            // request path when tipo is "N".
            vXmlNfeDadosMsg = CriarArqXMLStatusServico();
            // StatusServico returns nothing, so this method learns the outcome only through the
            // file at vArqXMLRetorno.
            StatusServico();//envia o xml para o SEFAZ
            // ler o XML de retorno para ver o motivo
            if (System.IO.File.Exists(vArqXMLRetorno))
            {
                // Reads forward only, stopping at the first element named xMotivo. Name is the
                // qualified name, so an element written with a namespace prefix would not match.
                XmlTextReader reader = new XmlTextReader(vArqXMLRetorno);
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "xMotivo")
                        {
                            // Steps from the start tag to the node that follows it and takes that
                            // node's value; for <xMotivo>abc</xMotivo>, Status becomes "abc".
                            reader.Read();
                            Status = reader.Value;
                            break;
                        }
                    }
                }
                // The reader is closed before the delete so it no longer holds the file open,
                // since Delete could fail while the file is in use.
                reader.Close();
                // The response file is removed after reading, whether or not xMotivo was found.
                System.IO.FileInfo oArqXMLRetorno = new System.IO.FileInfo(vArqXMLRetorno);//XML RETORNADO
                if (oArqXMLRetorno.Exists)
                    oArqXMLRetorno.Delete();
            }
            return Status;
        }

        //Cria arquivo xml de STATUS SERVIÇO
        private string CriarArqXMLStatusServico()
        {
            // Returns the full path of the written file, which VerStatusServico stores in
            // vXmlNfeDadosMsg. For example, cVersaoDados "4.00", vAmbiente 2 and vUF 29 give
            // <consStatServ versao="4.00"
            // ...><tpAmb>2</tpAmb><cUF>29</cUF><xServ>STATUS</xServ></consStatServ>. Values are
            // inserted without escaping, so they must be plain numbers and version text.
            string strStatusServico = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                                             "<consStatServ versao=\"" + cVersaoDados + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">" +
                                                "<tpAmb>" +vAmbiente.ToString()  + "</tpAmb>" +
                                                "<cUF>" + vUF.ToString() + "</cUF>" +
                                                "<xServ>STATUS</xServ>" +
                                             "</consStatServ>";
            // The name is a timestamp followed by "-ped-sta.xml", which matches the "-ped-sta"
            // request suffix that StatusServico passes to acessa_sefaz and DeletarArqXMLErro.
            string cFinalArqEnvio = vPastaXMLEnvio + "\\" + DateTime.Now.ToString("yyyyMMddThhmmss") + "-ped-sta.xml";
            // File.CreateText writes UTF-8, the encoding the declaration states, and overwrites
            // any file with the same name.
            StreamWriter swStatusServico = System.IO.File.CreateText(cFinalArqEnvio);
            swStatusServico.Write(strStatusServico);
            // Closed before returning so the content is flushed and acessa_sefaz can read the
            // file.
            swStatusServico.Close();
            return cFinalArqEnvio;
        }//Fim CriarArqXMLStatusServico

        //envia status de serviço
        public void StatusServico()
        {
            // Sends whatever request file vXmlNfeDadosMsg names, so any caller other than
            // VerStatusServico must set that field first. DefObjStatusServico runs before every
            // send.
            DefObjStatusServico();
            // On false the request file stays in the send folder and the error files are left
            // alone; "-ped-sta" and "-sta" are the suffixes acessa_sefaz passes on to
            // GravarXmlRetorno or GravarArqErroServico.
            if (acessa_sefaz("STATUS", "-ped-sta", "-sta","N"))
            {
                // With "D" the folder argument is not used; only the file at the full path in
                // vXmlNfeDadosMsg is deleted.
                MoveDeleteArq(vPastaXMLEnvio, vXmlNfeDadosMsg, "D"); //apaga o arquivo de envio
                // Error cleanup uses these same suffixes; the combined string "-sta -ped-sta" and
                // the name "STATUS" are passed exactly as given.
                DeletarArqXMLErro(vPastaXMLErro, "-sta -ped-sta", "STATUS");
            }
        }
        #endregion
        #endregion
    }
}
