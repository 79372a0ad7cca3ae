/*
 * Builds and configures the SOAP client proxies this class uses for service-status queries, batch
 * submission and result retrieval. Each proxy is chosen from four shared inputs: vAmbiente,
 * TpEmis, cVersaoDados and vUF. All three methods walk the same tree: environment 1 or 2, then
 * emission type 3, 6, 7 or any other, then version "3.10" or "4.00", and for the remaining types
 * under 3.10, whether vUF is 29. The chosen proxy gets oCertificado as its client certificate and
 * a Url from RetornaWebService, from RetornaWebServiceScan (types 6 and 7), or from a fixed
 * literal (type 3). Type 3 and 3.10 proxies also get an nfeCabecMsg header holding cUF and
 * versaoDados. Results are written to class fields, so the inputs and certificate must be set
 * before a method runs, and the caller must read the field that matches those same inputs.
 */
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using nota.wsStatus400;
using nota.wsAutorizacao400;
using nota.wsRetAutorizacao400;
using System.Security.Cryptography;

namespace nota
{
    public partial class nota_eletronica
    {
        /// <summary>
        /// Prepares the status-query proxy. Every URL lookup here passes "4" as its fourth
        /// argument, where DefObjRecepcao passes "1" and DefObjRetRecepcao passes "2". This method
        /// is public, unlike the other two.
        /// </summary>
        public void DefObjStatusServico(){

            // A vAmbiente other than 1 or 2 matches neither branch, so the method returns without
            // building anything and every field keeps whatever it held before.
            if (vAmbiente == 1)
            {
                // Type 3 skips the version check. The same proxy class is built whatever
                // cVersaoDados holds, and that string is still copied into the header.
                if (TpEmis == 3)
                {
                    // The header is created and filled before it is attached through
                    // nfeCabecMsgValue, so the proxy never holds a header without cUF and
                    // versaoDados. vUF is sent as its decimal string, e.g. 29 becomes "29".
                    SCAN_StatusP_cabeca = new wsSCANPStatusServico2.nfeCabecMsg();
                    SCAN_StatusP = new wsSCANPStatusServico2.NfeStatusServico2();
                    SCAN_StatusP_cabeca.cUF = vUF.ToString();
                    SCAN_StatusP_cabeca.versaoDados = cVersaoDados;
                    // oCertificado is read here, not loaded, so it must be set beforehand. Because
                    // the proxy was created just above, this is the first certificate in its
                    // collection.
                    SCAN_StatusP.ClientCertificates.Add(oCertificado);
                    SCAN_StatusP.nfeCabecMsgValue = SCAN_StatusP_cabeca;
                    // Type 3 uses a literal production address instead of a lookup, so changing it
                    // means editing this string.
                    SCAN_StatusP.Url = "https://www.scan.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx";
                }
                else if (TpEmis == 6)
                {
                    // In environment 1 under type 6, only the exact string "3.10" selects the
                    // older proxy. Any other value, including "4.00", falls through to the else
                    // branch.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AN_StatusP_cabeca = new wsSVCANPStatus.nfeCabecMsg();
                        SVCR_AN_StatusP = new wsSVCANPStatus.NfeStatusServico2();
                        SVCR_AN_StatusP_cabeca.cUF = vUF.ToString();
                        SVCR_AN_StatusP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_StatusP.ClientCertificates.Add(oCertificado);
                        SVCR_AN_StatusP.nfeCabecMsgValue = SVCR_AN_StatusP_cabeca;
                        // The lookup receives the state code and environment as strings, the
                        // version, "4" for this method, and "1" as the fifth argument. Type 7
                        // below passes "2" there instead.
                        SVCR_AN_StatusP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados,"4","1");
                    }
                    else
                    {
                        // The 4.00 proxies get no separate header object, only the certificate and
                        // the address.
                        wsContStatus400 = new nota.wsContStatus400.NFeStatusServico4();
                        wsContStatus400.ClientCertificates.Add(oCertificado);
                        wsContStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                    }
                }
                else if (TpEmis == 7 )
                {
                    // Type 7 mirrors type 6, but uses its own proxy classes and fields, and passes
                    // "2" instead of "1" as the lookup's last argument.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_StatusP_cabeca = new nota.wsSVCRSPStatus.nfeCabecMsg();
                        SVCR_StatusP = new nota.wsSVCRSPStatus.NfeStatusServico2();
                        SVCR_StatusP_cabeca.cUF = vUF.ToString();
                        SVCR_StatusP_cabeca.versaoDados = cVersaoDados;
                        SVCR_StatusP.ClientCertificates.Add(oCertificado);
                        SVCR_StatusP.nfeCabecMsgValue = SVCR_StatusP_cabeca;
                        SVCR_StatusP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                    else
                    {
                        // As with type 6 in this environment, any version other than "3.10"
                        // reaches this 4.00 proxy.
                        wsContRSStatus400 = new nota.wsContRSStatus400.NFeStatusServico4();
                        wsContRSStatus400.ClientCertificates.Add(oCertificado);
                        wsContRSStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                }
                else
                {
                    // Every type not matched above lands here, and URLs come from
                    // RetornaWebService, which takes no fifth argument.
                    if (cVersaoDados == "3.10")
                    {
                        // Under 3.10, state code 29 gets its own proxy class and fields, and every
                        // other state shares StatusP. Example: vUF 35, version "3.10", environment
                        // 1 builds StatusP and looks up ("35","1","3.10","4").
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
                            StatusP_cabeca = new wsSPPStatusServico2.nfeCabecMsg();
                            StatusP = new wsSPPStatusServico2.NfeStatusServico2();
                            StatusP_cabeca.cUF = vUF.ToString();
                            StatusP_cabeca.versaoDados = cVersaoDados;
                            StatusP.ClientCertificates.Add(oCertificado);
                            StatusP.nfeCabecMsgValue = StatusP_cabeca;
                            StatusP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                         // Version "4.00" has no vUF split: one proxy class serves every state,
                         // and the state is only passed to the lookup. A version that is neither
                         // "3.10" nor "4.00" builds nothing in this branch.
                         Status400 = new wsStatus400.NFeStatusServico4();
                         Status400.ClientCertificates.Add(oCertificado);
                         Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                    }
                }
            }
            else if (vAmbiente == 2)
            {
                // The environment-2 tree repeats the environment-1 tree with the H-suffixed proxy
                // classes and fields, and passes "2" as the environment string to each lookup.
                if (TpEmis == 3)
                {
                    // As in environment 1, type 3 takes one proxy class regardless of version and
                    // a literal address instead of a lookup.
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
                    // Unlike environment 1, both versions are tested explicitly here, so a version
                    // other than "3.10" or "4.00" leaves the type 6 fields untouched.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AN_StatusH_cabeca = new wsSVCANHStatus.nfeCabecMsg();
                        SVCR_AN_StatusH = new wsSVCANHStatus.NfeStatusServico2();
                        SVCR_AN_StatusH_cabeca.cUF = vUF.ToString();
                        SVCR_AN_StatusH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_StatusH.ClientCertificates.Add(oCertificado);
                        SVCR_AN_StatusH.nfeCabecMsgValue = SVCR_AN_StatusH_cabeca;
                        SVCR_AN_StatusH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // wsContStatus400 is the same field written in environment 1. Only the
                        // environment string given to the lookup differs, so the field reflects
                        // whichever environment ran last.
                        wsContStatus400 = new nota.wsContStatus400.NFeStatusServico4();
                        wsContStatus400.ClientCertificates.Add(oCertificado);
                        wsContStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                    }
                }
                else if(TpEmis == 7)
                {
                    // Type 7 in environment 2 tests both versions explicitly, just as type 6 does
                    // above.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_StatusH_cabeca = new wsSVCRSHStatus.nfeCabecMsg();
                        SVCR_StatusH = new wsSVCRSHStatus.NfeStatusServico2();
                        SVCR_StatusH_cabeca.cUF = vUF.ToString();
                        SVCR_StatusH_cabeca.versaoDados = cVersaoDados;
                        SVCR_StatusH.ClientCertificates.Add(oCertificado);
                        SVCR_StatusH.nfeCabecMsgValue = SVCR_StatusH_cabeca;
                        SVCR_StatusH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Shares wsContRSStatus400 with environment 1, and the call differs only
                        // in the environment value.
                        wsContRSStatus400 = new nota.wsContRSStatus400.NFeStatusServico4();
                        wsContRSStatus400.ClientCertificates.Add(oCertificado);
                        wsContRSStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                }
                else
                {
                    // Reached by every type other than 3, 6 and 7. It splits on version and then
                    // on vUF, as in environment 1.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            // StatusBa is also the field used for state 29 in environment 1, so
                            // its Url depends on the vAmbiente of the most recent call.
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
                            // Every state other than 29 uses the StatusH proxy under 3.10 in this
                            // environment.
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
                        // Status400 is one field for both environments. For example, vUF 35 with
                        // "4.00" here looks up ("35","2","4.00","4").
                        Status400 = new wsStatus400.NFeStatusServico4();
                        Status400.ClientCertificates.Add(oCertificado);
                        Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the batch-submission proxy. It follows the same tree as DefObjStatusServico but
        /// passes "1" as the fourth lookup argument. It is private, so it runs from inside the
        /// class once the inputs and certificate are set.
        /// </summary>
        private void DefObjRecepcao()
        {
            if (vAmbiente == 1) //producao
            {
                // In environment 1 this method has no branch for type 3, so type 3 reaches the
                // final else and gets a proxy chosen by version and vUF.
                if (TpEmis == 6)
                {
                    if(cVersaoDados == "3.10")
                    {
                        // For 3.10 under type 6, the header is built first and then attached, with
                        // cUF taken from vUF as a string.
                        SVCR_AN_AutorizacaoP_cabeca = new wsSVCANPAutorizacao.nfeCabecMsg();
                        SVCR_AN_AutorizacaoP = new wsSVCANPAutorizacao.NfeAutorizacao();
                        SVCR_AN_AutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AN_AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_AutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AN_AutorizacaoP.nfeCabecMsgValue = SVCR_AN_AutorizacaoP_cabeca;
                        // Passes "1" for this service and "1" as the last argument, matching the
                        // other type 6 lookups in this file.
                        SVCR_AN_AutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // wsContAut400 is shared with the environment-2 branch below. It gets only
                        // a certificate and an address, with no header object.
                        wsContAut400 = new nota.wsContAut400.NFeAutorizacao4();
                        wsContAut400.ClientCertificates.Add(oCertificado);
                        wsContAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }                
                }
                else if (TpEmis == 7)
                {
                    // Type 7 uses the WsSVCRSP classes and "2" as the last lookup argument.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AutorizacaoP_cabeca = new WsSVCRSPAutorizacao.nfeCabecMsg();
                        SVCR_AutorizacaoP = new WsSVCRSPAutorizacao.NfeAutorizacao();
                        SVCR_AutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AutorizacaoP.nfeCabecMsgValue = SVCR_AutorizacaoP_cabeca;
                        SVCR_AutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }
                    else
                    {
                        // Any version other than "3.10" gets the 4.00 proxy here, while
                        // environment 2 tests for "4.00" explicitly. wsContRSAutoriza is shared by
                        // both environments.
                        wsContRSAutoriza = new wsContRSAut400.NFeAutorizacao4();
                        wsContRSAutoriza.ClientCertificates.Add(oCertificado);
                        wsContRSAutoriza.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }                               
                }
                else
                {
                    // Reached by every type not matched above, including type 3 in this
                    // environment. The choice depends on version and then on vUF.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            // State 29 uses the wsAutBa proxy, and the same AutorizacaoBa field is
                            // written by the environment-2 branch.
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
                            // Every other state uses AutorizacaoP under 3.10 in environment 1.
                            AutorizacaoP_cabeca = new wsSPPAutorizacao.nfeCabecMsg();
                            AutorizacaoP = new wsSPPAutorizacao.NfeAutorizacao();
                            AutorizacaoP_cabeca.cUF = vUF.ToString();
                            AutorizacaoP_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoP.ClientCertificates.Add(oCertificado);
                            AutorizacaoP.nfeCabecMsgValue = AutorizacaoP_cabeca;
                            AutorizacaoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Example: vUF 41, version "4.00", environment 1 builds autorizacao400 and
                        // looks up ("41","1","4.00","1").
                        autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
                        autorizacao400.ClientCertificates.Add(oCertificado);
                        autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                        
                    }                
                }
            }
            else if (vAmbiente == 2) //homologacao
            {
                // Environment 2 does handle type 3, with the NfeRecepcao2 proxy class and a fixed
                // address, no lookup, and no version test.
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
                    // Under type 6 here, "3.10" and "4.00" are tested separately, so any other
                    // version builds nothing.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AN_AutorizacaoH_cabeca = new wsSVCANHAutorizacao.nfeCabecMsg();
                        SVCR_AN_AutorizacaoH = new wsSVCANHAutorizacao.NfeAutorizacao();
                        SVCR_AN_AutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AN_AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_AutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AN_AutorizacaoH.nfeCabecMsgValue = SVCR_AN_AutorizacaoH_cabeca;
                        SVCR_AN_AutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // This is the same wsContAut400 field as in environment 1. Only the
                        // environment string passed to RetornaWebServiceScan changes.
                        wsContAut400 = new nota.wsContAut400.NFeAutorizacao4();
                        wsContAut400.ClientCertificates.Add(oCertificado);
                        wsContAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }                    
                }
                else if (TpEmis == 7)
                {
                    // Type 7 in environment 2 uses the WsSVCRSH classes, with "2" as the last
                    // lookup argument.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AutorizacaoH_cabeca = new WsSVCRSHAutorizacao.nfeCabecMsg();
                        SVCR_AutorizacaoH = new WsSVCRSHAutorizacao.NfeAutorizacao();
                        SVCR_AutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AutorizacaoH.nfeCabecMsgValue = SVCR_AutorizacaoH_cabeca;
                        SVCR_AutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Reuses wsContRSAutoriza, so after this call its Url points to whatever
                        // the lookup returns for environment "2".
                        wsContRSAutoriza = new wsContRSAut400.NFeAutorizacao4();
                        wsContRSAutoriza.ClientCertificates.Add(oCertificado);
                        wsContRSAutoriza.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }
                }
                else
                {
                    // Reached by every type other than 3, 6 and 7. The split on version and vUF
                    // matches environment 1.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            // Writes the same AutorizacaoBa field and header field as environment
                            // 1.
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
                            // Every state other than 29 uses the AutorizacaoH proxy under 3.10
                            // here.
                            AutorizacaoH_cabeca = new wsSPHAutorizacao.nfeCabecMsg();
                            AutorizacaoH = new wsSPHAutorizacao.NfeAutorizacao();
                            AutorizacaoH_cabeca.cUF = vUF.ToString();
                            AutorizacaoH_cabeca.versaoDados = cVersaoDados;
                            AutorizacaoH.ClientCertificates.Add(oCertificado);
                            AutorizacaoH.nfeCabecMsgValue = AutorizacaoH_cabeca;
                            AutorizacaoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Same field and call shape as in environment 1. Only the environment
                        // string "2" differs in the lookup.
                        autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
                        autorizacao400.ClientCertificates.Add(oCertificado);
                        autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");     
                    }                    
                }
            }
        }

        /// <summary>
        /// Prepares the proxy that fetches authorization results, passing "2" as the fourth lookup
        /// argument. Unlike DefObjRecepcao, both environments give type 3 a fixed address here.
        /// </summary>
        private void DefObjRetRecepcao()
        {

            if (vAmbiente == 1)
            {
                // Type 3 in environment 1 gets the NfeRetRecepcao2 proxy whatever the version,
                // with a literal address.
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
                    // Type 6 here tests both versions explicitly, so a version other than "3.10"
                    // or "4.00" builds nothing.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AN_RetAutorizacaoP_cabeca = new wsSVCANPRetAutorizacao.nfeCabecMsg();
                        SVCR_AN_RetAutorizacaoP = new wsSVCANPRetAutorizacao.NfeRetAutorizacao();
                        SVCR_AN_RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_AN_RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_AN_RetAutorizacaoP.nfeCabecMsgValue = SVCR_AN_RetAutorizacaoP_cabeca;
                        // The lookup gets "2" for this service and "1" as the last argument,
                        // matching the other type 6 calls.
                        SVCR_AN_RetAutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // wsContRetAut400 is shared with environment 2 and gets no header object.
                        wsContRetAut400 = new nota.wsContRetAut400.NFeRetAutorizacao4();
                        wsContRetAut400.ClientCertificates.Add(oCertificado);
                        wsContRetAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }                  
                }
                else if (TpEmis == 7)
                {
                    // Type 7 uses the WsSVCRSP result classes and "2" as the last lookup argument.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_RetAutorizacaoP_cabeca = new WsSVCRSPRetAutorizacao.nfeCabecMsg();
                        SVCR_RetAutorizacaoP = new WsSVCRSPRetAutorizacao.NfeRetAutorizacao();
                        SVCR_RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                        SVCR_RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                        SVCR_RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                        SVCR_RetAutorizacaoP.nfeCabecMsgValue = SVCR_RetAutorizacaoP_cabeca;
                        SVCR_RetAutorizacaoP.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // wsContRSRetAutoriza400 is the same field in both environments.
                        wsContRSRetAutoriza400 = new wsContRSRetAut400.NFeRetAutorizacao4();
                        wsContRSRetAutoriza400.ClientCertificates.Add(oCertificado);
                        wsContRSRetAutoriza400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");
                    }               
                }
                else
                {
                    // Reached by every type other than 3, 6 and 7. It splits on version and, under
                    // 3.10, on vUF.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            // State 29 uses the wsRetAutoBa classes, and the same fields are
                            // written by environment 2.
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
                            // Every state other than 29 uses RetAutorizacaoP under 3.10 in this
                            // environment.
                            RetAutorizacaoP_cabeca = new wsSPPRetAutorizacao.nfeCabecMsg();
                            RetAutorizacaoP = new wsSPPRetAutorizacao.NfeRetAutorizacao();
                            RetAutorizacaoP_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoP_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoP.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoP.nfeCabecMsgValue = RetAutorizacaoP_cabeca;
                            RetAutorizacaoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Example: vUF 35, version "4.00", environment 1 builds retAutorizacao400
                        // and looks up ("35","1","4.00","2").
                        retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
                        retAutorizacao400.ClientCertificates.Add(oCertificado);
                        retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                    }                
                }
            }
            else if (vAmbiente == 2)
            {
                // Environment 2 mirrors environment 1, with H-suffixed classes and "2" as the
                // environment string. Type 3 again gets a literal address.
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
                    // In this environment, type 6 sends every version other than "3.10" to the
                    // 4.00 proxy, unlike environment 1, which tests "4.00" explicitly.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_AN_RetAutorizacaoH_cabeca = new wsSVCANHRetAutorizacao.nfeCabecMsg();
                        SVCR_AN_RetAutorizacaoH = new wsSVCANHRetAutorizacao.NfeRetAutorizacao();
                        SVCR_AN_RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_AN_RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_AN_RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_AN_RetAutorizacaoH.nfeCabecMsgValue = SVCR_AN_RetAutorizacaoH_cabeca;
                        SVCR_AN_RetAutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }
                    else
                    {
                        // Reuses the wsContRetAut400 field from environment 1, and only the
                        // environment string differs in the lookup.
                        wsContRetAut400 = new nota.wsContRetAut400.NFeRetAutorizacao4();
                        wsContRetAut400.ClientCertificates.Add(oCertificado);
                        wsContRetAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }                   
                }
                else if (TpEmis == 7)
                {
                    // Type 7 here tests both versions explicitly, so an unexpected version leaves
                    // its fields unchanged.
                    if(cVersaoDados == "3.10")
                    {
                        SVCR_RetAutorizacaoH_cabeca = new wsSVCRSHRetAutorizacao.nfeCabecMsg();
                        SVCR_RetAutorizacaoH = new wsSVCRSHRetAutorizacao.NfeRetAutorizacao();
                        SVCR_RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                        SVCR_RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                        SVCR_RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                        SVCR_RetAutorizacaoH.nfeCabecMsgValue = SVCR_RetAutorizacaoH_cabeca;
                        SVCR_RetAutorizacaoH.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // Same field as environment 1, with "2" as the final argument just as in
                        // every type 7 lookup.
                        wsContRSRetAutoriza400 = new wsContRSRetAut400.NFeRetAutorizacao4();
                        wsContRSRetAutoriza400.ClientCertificates.Add(oCertificado);
                        wsContRSRetAutoriza400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");
                    }
                }
                else
                {
                    // Reached by every type other than 3, 6 and 7, with the same version and vUF
                    // split as the other trees.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {
                            // State 29 in environment 2 writes the same RetAutorizacaoBa fields as
                            // environment 1.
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
                            // Every other state uses RetAutorizacaoH under 3.10 in this
                            // environment.
                            RetAutorizacaoH_cabeca = new wsSPHRetAutorizacao.nfeCabecMsg();
                            RetAutorizacaoH = new wsSPHRetAutorizacao.NfeRetAutorizacao();
                            RetAutorizacaoH_cabeca.cUF = vUF.ToString();
                            RetAutorizacaoH_cabeca.versaoDados = cVersaoDados;
                            RetAutorizacaoH.ClientCertificates.Add(oCertificado);
                            RetAutorizacaoH.nfeCabecMsgValue = RetAutorizacaoH_cabeca;
                            RetAutorizacaoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                        }
                    }
                    else if(cVersaoDados == "4.00")
                    {
                        // retAutorizacao400 is one field for both environments, so its Url follows
                        // the vAmbiente of the most recent call.
                        retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
                        retAutorizacao400.ClientCertificates.Add(oCertificado);
                        retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                    }                  
                }
            }
        }
    }
}
