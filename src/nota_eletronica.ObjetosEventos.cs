/*
 * Builds and configures the SOAP client objects this class later calls for Inutilizacao, Consulta
 * and RecepcaoEvento requests, and also handles local storage, a PostgreSQL insert and certificate
 * loading. Each DefObj method reads the shared fields vAmbiente, TpEmis, vUF and cVersaoDados to
 * choose one proxy type. It fills that proxy's header with cUF and a version where the type has
 * one, attaches oCertificado, and sets Url, usually through RetornaWebService or
 * RetornaWebServiceScan. pega_certificado must therefore fill oCertificado before any DefObj
 * method runs. The rest copies invoice rows into a PostgreSQL table, creates the working folders
 * and regroups sent XML files by a slice of their names.
 */
using nota.wsConsulta400;
using nota.wsConsultaBa;
using nota.wsEventoBa;
using nota.wsInuBa;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
namespace nota
{
    public partial class nota_eletronica
    {
        /// <summary>
        /// Shared static list of two-digit code strings; it is static and mutable, so any change
        /// made through one instance is seen by every instance in the process.
        /// </summary>
        public static List<String> estados_amb_nacional = new List<string>{ "12", "27", "16", "53", "32", "31", "25", "33", "24", "14", "11", "43", "42", "28", "35", "17" };
        /// <summary>
        /// Second static code list with 11 entries; none of its codes appears in the 16-entry list
        /// above.
        /// </summary>
        public static List<String> estados_amb_RS = new List<string> { "13", "29", "23", "52", "21", "50", "51", "15", "26", "22", "41" };

        /// <summary>
        /// Picks and prepares the Inutilizacao proxy for the current vAmbiente, TpEmis, vUF and
        /// cVersaoDados, leaving the other Inutilizacao fields untouched; a vAmbiente other than 1
        /// or 2 configures nothing.
        /// </summary>
        private void DefObjInutilizacao()
        {
            if (vAmbiente == 1)
            {
                // TpEmis 3 is tested before the version, so the SCAN_ proxy is built whatever
                // cVersaoDados holds and the vUF check below is never reached.
                if (TpEmis == 3)
                {
                    this.SCAN_InutilizacaoP_cabeca = new nota.wsSCANPInutilizacao2.nfeCabecMsg();
                    this.SCAN_InutilizacaoP = new nota.wsSCANPInutilizacao2.NfeInutilizacao2();
                    this.SCAN_InutilizacaoP_cabeca.cUF = vUF.ToString();
                    this.SCAN_InutilizacaoP_cabeca.versaoDados = cVersaoDados;
                    this.SCAN_InutilizacaoP.ClientCertificates.Add(oCertificado);
                    this.SCAN_InutilizacaoP.nfeCabecMsgValue = this.SCAN_InutilizacaoP_cabeca;
                    // The SCAN lookup gets the same "3" service argument as the RetornaWebService
                    // calls below, plus a trailing "0"; Consulta passes "1" or "2" in that slot
                    // for TpEmis 6 and 7.
                    this.SCAN_InutilizacaoP.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "3", "0");
                }
                else
                {
                    // Only "3.10" and "4.00" are handled; any other version string leaves every
                    // Inutilizacao proxy unset on this path.
                    if (cVersaoDados == "3.10")
                    {
                        // vUF 29 gets its own proxy type and header class; every other vUF shares
                        // the generic proxy below.
                        if (vUF == 29)
                        {//Sefaz Virtual Bahia
                            this.InutilizacaoBa_cabeca = new nota.wsInuBa.nfeCabecMsg();
                            this.InutilizacaoBa = new nota.wsInuBa.NfeInutilizacao();
                            this.InutilizacaoBa_cabeca.cUF = vUF.ToString();
                            this.InutilizacaoBa_cabeca.versaoDados = cVersaoDados;
                            this.InutilizacaoBa.ClientCertificates.Add(oCertificado);
                            this.InutilizacaoBa.nfeCabecMsgValue = this.InutilizacaoBa_cabeca;
                            // The Url is chosen before any call is made, so a wrong or empty
                            // lookup result shows up only when the proxy is first invoked.
                            this.InutilizacaoBa.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                        }
                        else
                        {


                            this.InutilizacaoP_cabeca = new nota.wsSPPInutilizacao2.nfeCabecMsg();
                            this.InutilizacaoP = new nota.wsSPPInutilizacao2.NfeInutilizacao2();
                            this.InutilizacaoP_cabeca.cUF = vUF.ToString();
                            this.InutilizacaoP_cabeca.versaoDados = cVersaoDados;
                            this.InutilizacaoP.ClientCertificates.Add(oCertificado);
                            this.InutilizacaoP.nfeCabecMsgValue = this.InutilizacaoP_cabeca;
                            this.InutilizacaoP.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        // The "4.00" proxy has no nfeCabecMsg header object, so only the
                        // certificate and Url are set; the same field is reused for both
                        // environments, with the environment affecting only the Url lookup.
                        inutilizacao400 = new nota.wsInutilizacao400.NFeInutilizacao4();
                        inutilizacao400.ClientCertificates.Add(oCertificado);
                        inutilizacao400.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                    }
                }
            }//Homologacao
            else if (vAmbiente == 2)
            {
                // Mirrors the vAmbiente 1 branch, but fills the H-suffixed fields, except for the
                // vUF 29 and "4.00" proxies, which share one field with the other environment.
                if (TpEmis == 3)
                {
                    this.SCAN_InutilizacaoH_cabeca = new nota.wsSCANHInutilizacao2.nfeCabecMsg();
                    this.SCAN_InutilizacaoH = new nota.wsSCANHInutilizacao2.NfeInutilizacao2();
                    this.SCAN_InutilizacaoH_cabeca.cUF = vUF.ToString();
                    this.SCAN_InutilizacaoH_cabeca.versaoDados = cVersaoDados;
                    this.SCAN_InutilizacaoH.ClientCertificates.Add(oCertificado);
                    this.SCAN_InutilizacaoH.nfeCabecMsgValue = this.SCAN_InutilizacaoH_cabeca;
                    this.SCAN_InutilizacaoH.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "3", "0");
                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {//Sefaz Virtual Bahia
                            this.InutilizacaoBa_cabeca = new nota.wsInuBa.nfeCabecMsg();
                            this.InutilizacaoBa = new nota.wsInuBa.NfeInutilizacao();
                            this.InutilizacaoBa_cabeca.cUF = vUF.ToString();
                            this.InutilizacaoBa_cabeca.versaoDados = cVersaoDados;
                            this.InutilizacaoBa.ClientCertificates.Add(oCertificado);
                            this.InutilizacaoBa.nfeCabecMsgValue = this.InutilizacaoBa_cabeca;
                            this.InutilizacaoBa.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                        }
                        else
                        {

                            this.InutilizacaoH_cabeca = new nota.wsSPHInutilizacao2.nfeCabecMsg();
                            this.InutilizacaoH = new nota.wsSPHInutilizacao2.NfeInutilizacao2();
                            this.InutilizacaoH_cabeca.cUF = vUF.ToString();
                            this.InutilizacaoH_cabeca.versaoDados = cVersaoDados;
                            this.InutilizacaoH.ClientCertificates.Add(oCertificado);
                            this.InutilizacaoH.nfeCabecMsgValue = this.InutilizacaoH_cabeca;
                            this.InutilizacaoH.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        inutilizacao400 = new nota.wsInutilizacao400.NFeInutilizacao4();
                        inutilizacao400.ClientCertificates.Add(oCertificado);
                        inutilizacao400.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "3");
                    }
                }
            }
        }


        /// <summary>
        /// Prepares the Consulta proxy in the same way as DefObjInutilizacao, but with extra TpEmis
        /// values 6 and 7 and service argument "0" in the lookups.
        /// </summary>
        private void DefObjConsulta()
        {
            if (vAmbiente == 1)
            {
                if (TpEmis == 3)
                {
                    this.SCAN_ConsultaP_cabeca = new nota.wsSCANPConsulta2.nfeCabecMsg();
                    this.SCAN_ConsultaP = new nota.wsSCANPConsulta2.NfeConsulta2();
                    this.SCAN_ConsultaP_cabeca.cUF = vUF.ToString();
                    this.SCAN_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    this.SCAN_ConsultaP.ClientCertificates.Add(oCertificado);
                    this.SCAN_ConsultaP.nfeCabecMsgValue = this.SCAN_ConsultaP_cabeca;
                    // The SCAN Consulta endpoint is a fixed literal here rather than a
                    // RetornaWebServiceScan lookup, so changing it means editing this line.
                    this.SCAN_ConsultaP.Url = @"https://www.scan.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx";
                }
                else if (TpEmis == 6)
                {
                    // TpEmis 6 always builds the older-style proxy; with "4.00" it also builds
                    // wsContCons400, leaving two configured objects for the caller to choose
                    // between.
                    this.SVCR_AN_ConsultaP_cabeca = new nota.wsSVCANPConsulta.nfeCabecMsg();
                    this.SVCR_AN_ConsultaP = new nota.wsSVCANPConsulta.NfeConsulta2();
                    this.SVCR_AN_ConsultaP_cabeca.cUF = vUF.ToString();
                    this.SVCR_AN_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    this.SVCR_AN_ConsultaP.ClientCertificates.Add(oCertificado);
                    this.SVCR_AN_ConsultaP.nfeCabecMsgValue = this.SVCR_AN_ConsultaP_cabeca;
                    this.SVCR_AN_ConsultaP.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "1");
                    // Both TpEmis 6 objects resolve their Url with the same arguments, so they
                    // point at the same address.
                    if (cVersaoDados == "4.00")
                    {
                        wsContCons400 = new nota.wsContConsulta400.NFeConsultaProtocolo4();
                        wsContCons400.ClientCertificates.Add(oCertificado);
                        wsContCons400.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "1");
                    }
                }
                else if (TpEmis == 7)
                {
                    // TpEmis 7 follows the TpEmis 6 pattern, with trailing argument "2" instead of
                    // "1" and the wsContRsCons400 proxy for "4.00".
                    this.SVCR_ConsultaP_cabeca = new nota.WsSVCRSPConsulta.nfeCabecMsg();
                    this.SVCR_ConsultaP = new nota.WsSVCRSPConsulta.NfeConsulta2();
                    this.SVCR_ConsultaP_cabeca.cUF = vUF.ToString();
                    this.SVCR_ConsultaP_cabeca.versaoDados = cVersaoDados;
                    this.SVCR_ConsultaP.ClientCertificates.Add(oCertificado);
                    this.SVCR_ConsultaP.nfeCabecMsgValue = this.SVCR_ConsultaP_cabeca;
                    this.SVCR_ConsultaP.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "2");
                    if (cVersaoDados == "4.00")
                    {
                        wsContRsCons400 = new nota.wsContRSConsulta400.NFeConsultaProtocolo4();
                        wsContRsCons400.ClientCertificates.Add(oCertificado);
                        wsContRsCons400.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "2");
                    }
                }
                else
                {
                    // Any TpEmis other than 3, 6 or 7 reaches this branch, which chooses by
                    // version and then by vUF, as DefObjInutilizacao does.
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {//Sefaz Virtual Bahia
                            this.ConsultaBa_cabeca = new nota.wsConsultaBa.nfeCabecMsg();
                            this.ConsultaBa = new nota.wsConsultaBa.NfeConsulta();
                            this.ConsultaBa_cabeca.cUF = vUF.ToString();
                            this.ConsultaBa_cabeca.versaoDados = cVersaoDados;
                            this.ConsultaBa.ClientCertificates.Add(oCertificado);
                            this.ConsultaBa.nfeCabecMsgValue = this.ConsultaBa_cabeca;
                            this.ConsultaBa.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                        }
                        else
                        {
                            this.ConsultaP_cabeca = new nota.wsSPPConsulta2.nfeCabecMsg();
                            this.ConsultaP = new nota.wsSPPConsulta2.NfeConsulta2();
                            this.ConsultaP_cabeca.cUF = vUF.ToString();
                            this.ConsultaP_cabeca.versaoDados = cVersaoDados;
                            this.ConsultaP.ClientCertificates.Add(oCertificado);
                            this.ConsultaP.nfeCabecMsgValue = this.ConsultaP_cabeca;
                            this.ConsultaP.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        // The "4.00" query proxy carries no header object; RetornaWebService alone
                        // decides the endpoint from vUF and vAmbiente.
                        Consulta400 = new nota.wsConsulta400.NFeConsultaProtocolo4();
                        Consulta400.ClientCertificates.Add(oCertificado);
                        Consulta400.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                    }
                }
            }//Homologacao
            else if (vAmbiente == 2)
            {
                // Same structure as the vAmbiente 1 branch, filling the H-suffixed SCAN_, SVCR_AN_
                // and SVCR_ fields; wsContCons400, wsContRsCons400, ConsultaBa and Consulta400 are
                // shared with it.
                if (TpEmis == 3)
                {
                    this.SCAN_ConsultaH_cabeca = new nota.wsSCANHConsulta2.nfeCabecMsg();
                    this.SCAN_ConsultaH = new nota.wsSCANHConsulta2.NfeConsulta2();
                    this.SCAN_ConsultaH_cabeca.cUF = vUF.ToString();
                    this.SCAN_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    this.SCAN_ConsultaH.ClientCertificates.Add(oCertificado);
                    this.SCAN_ConsultaH.nfeCabecMsgValue = this.SCAN_ConsultaH_cabeca;
                    // Fixed literal endpoint again, as in the vAmbiente 1 SCAN branch.
                    this.SCAN_ConsultaH.Url = @"https://hom.nfe.fazenda.gov.br/SCAN/NfeConsulta2/NfeConsulta2.asmx";
                }
                else if (TpEmis == 6)
                {
                    this.SVCR_AN_ConsultaH_cabeca = new nota.wsSVCANHConsulta.nfeCabecMsg();
                    this.SVCR_AN_ConsultaH = new nota.wsSVCANHConsulta.NfeConsulta2();
                    this.SVCR_AN_ConsultaH_cabeca.cUF = vUF.ToString();
                    this.SVCR_AN_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    this.SVCR_AN_ConsultaH.ClientCertificates.Add(oCertificado);
                    this.SVCR_AN_ConsultaH.nfeCabecMsgValue = this.SVCR_AN_ConsultaH_cabeca;
                    this.SVCR_AN_ConsultaH.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "1");
                    if (cVersaoDados == "4.00")
                    {
                        wsContCons400 = new nota.wsContConsulta400.NFeConsultaProtocolo4();
                        wsContCons400.ClientCertificates.Add(oCertificado);
                        wsContCons400.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "1");
                    }
                }
                else if (TpEmis == 7)
                {
                    this.SVCR_ConsultaH_cabeca = new nota.wsSVCRSHConsulta.nfeCabecMsg();
                    this.SVCR_ConsultaH = new nota.wsSVCRSHConsulta.NfeConsulta2();
                    this.SVCR_ConsultaH_cabeca.cUF = vUF.ToString();
                    this.SVCR_ConsultaH_cabeca.versaoDados = cVersaoDados;
                    this.SVCR_ConsultaH.ClientCertificates.Add(oCertificado);
                    this.SVCR_ConsultaH.nfeCabecMsgValue = this.SVCR_ConsultaH_cabeca;
                    this.SVCR_ConsultaH.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "2");
                    if (cVersaoDados == "4.00")
                    {
                        wsContRsCons400 = new nota.wsContRSConsulta400.NFeConsultaProtocolo4();
                        wsContRsCons400.ClientCertificates.Add(oCertificado);
                        wsContRsCons400.Url = RetornaWebServiceScan(this.vUF.ToString(), this.vAmbiente.ToString(), this.cVersaoDados, "0", "2");
                    }
                }
                else
                {
                    if (cVersaoDados == "3.10")
                    {
                        if (vUF == 29)
                        {//Sefaz Virtual Bahia
                            this.ConsultaBa_cabeca = new nota.wsConsultaBa.nfeCabecMsg();
                            this.ConsultaBa = new nota.wsConsultaBa.NfeConsulta();
                            this.ConsultaBa_cabeca.cUF = vUF.ToString();
                            this.ConsultaBa_cabeca.versaoDados = cVersaoDados;
                            this.ConsultaBa.ClientCertificates.Add(oCertificado);
                            this.ConsultaBa.nfeCabecMsgValue = this.ConsultaBa_cabeca;
                            this.ConsultaBa.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                        }
                        else
                        {
                            this.ConsultaH_cabeca = new nota.wsSPHConsulta2.nfeCabecMsg();
                            this.ConsultaH = new nota.wsSPHConsulta2.NfeConsulta2();
                            this.ConsultaH_cabeca.cUF = vUF.ToString();
                            this.ConsultaH_cabeca.versaoDados = cVersaoDados;
                            this.ConsultaH.ClientCertificates.Add(oCertificado);
                            this.ConsultaH.nfeCabecMsgValue = this.ConsultaH_cabeca;
                            this.ConsultaH.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                        }
                    }
                    else if (cVersaoDados == "4.00")
                    {
                        Consulta400 = new nota.wsConsulta400.NFeConsultaProtocolo4();
                        Consulta400.ClientCertificates.Add(oCertificado);
                        Consulta400.Url = RetornaWebService(this.vUF.ToString(), this.vAmbiente.ToString(), cVersaoDados, "0");
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the RecepcaoEvento proxy; unlike the two methods above, it never checks TpEmis,
        /// so every emission type uses the normal endpoints.
        /// </summary>
        public void DefObjRecepcaoEventoServico()
        {
            // Both arms assign "1.00", so cVersaoDados_eventos ends as "1.00" whatever
            // cVersaoDados holds; it is set before the branches below read it.
            if (this.cVersaoDados == "3.10")
                cVersaoDados_eventos = "1.00";
            else
            {
                cVersaoDados_eventos = "1.00";
            }


            // Only vAmbiente 1 is tested; the else branch takes every other value, so vAmbiente 0
            // or 3 is treated like 2 here, while the methods above configure nothing for such
            // values.
            if (vAmbiente == 1)
            {
                if (cVersaoDados == "3.10")
                {
                    if (vUF == 29)
                    {
                        this.RecepcaoEventoBa_cabeca = new nota.wsEventoBa.nfeCabecMsg();
                        this.RecepcaoEventoBa = new nota.wsEventoBa.RecepcaoEvento();
                        this.RecepcaoEventoBa_cabeca.cUF = vUF.ToString();
                        this.RecepcaoEventoBa_cabeca.versaoDados = cVersaoDados_eventos;
                        this.RecepcaoEventoBa.ClientCertificates.Add(oCertificado);
                        this.RecepcaoEventoBa.nfeCabecMsgValue = this.RecepcaoEventoBa_cabeca;
                        // The header carries the event version, but the Url lookup still passes
                        // cVersaoDados, with "5" as the service argument.
                        this.RecepcaoEventoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                    }
                    else
                    {
                        this.RecepcaoEventoP_cabeca = new nota.wsSPPRecepcaoEvento.nfeCabecMsg();
                        this.RecepcaoEventoP = new nota.wsSPPRecepcaoEvento.RecepcaoEvento();
                        this.RecepcaoEventoP_cabeca.cUF = vUF.ToString();
                        this.RecepcaoEventoP_cabeca.versaoDados = cVersaoDados_eventos;
                        this.RecepcaoEventoP.ClientCertificates.Add(oCertificado);
                        this.RecepcaoEventoP.nfeCabecMsgValue = this.RecepcaoEventoP_cabeca;
                        this.RecepcaoEventoP.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                    }
                }
                else if (cVersaoDados == "4.00")
                {
                    // For "4.00" one Recepcao400 object serves every vUF, including 29; no header
                    // object is built.
                    Recepcao400 = new nota.wsRecepcao400.NFeRecepcaoEvento4();
                    Recepcao400.ClientCertificates.Add(oCertificado);
                    Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                }

            }
            else
            {
                // As in the vAmbiente 1 branch, a version other than "3.10" or "4.00" leaves every
                // event proxy unset.
                if (cVersaoDados == "3.10")
                {
                    if (vUF == 29)
                    {
                        this.RecepcaoEventoBa_cabeca = new nota.wsEventoBa.nfeCabecMsg();
                        this.RecepcaoEventoBa = new nota.wsEventoBa.RecepcaoEvento();
                        this.RecepcaoEventoBa_cabeca.cUF = vUF.ToString();
                        this.RecepcaoEventoBa_cabeca.versaoDados = cVersaoDados;
                        this.RecepcaoEventoBa.ClientCertificates.Add(oCertificado);
                        this.RecepcaoEventoBa.nfeCabecMsgValue = this.RecepcaoEventoBa_cabeca;
                        this.RecepcaoEventoBa.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                    }
                    else
                    {
                        this.RecepcaoEventoH_cabeca = new nota.wsSPHRecepcaoEvento.nfeCabecMsg();
                        this.RecepcaoEventoH = new nota.wsSPHRecepcaoEvento.RecepcaoEvento();
                        this.RecepcaoEventoH_cabeca.cUF = vUF.ToString();
                        this.RecepcaoEventoH_cabeca.versaoDados = cVersaoDados_eventos;
                        this.RecepcaoEventoH.ClientCertificates.Add(oCertificado);
                        this.RecepcaoEventoH.nfeCabecMsgValue = this.RecepcaoEventoH_cabeca;
                        this.RecepcaoEventoH.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                    }
                }
                else if (cVersaoDados == "4.00")
                {
                    Recepcao400 = new nota.wsRecepcao400.NFeRecepcaoEvento4();
                    Recepcao400.ClientCertificates.Add(oCertificado);
                    Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                }
            }
        }

        /// <summary>
        /// Always builds the "4.00" event proxy, whatever cVersaoDados, vUF or TpEmis hold, and
        /// takes its Url from one of two fixed literals instead of RetornaWebService.
        /// </summary>
        public void DefObjRecepcaoEventoServicoRS()
        {
            Recepcao400 = new nota.wsRecepcao400.NFeRecepcaoEvento4();
            Recepcao400.ClientCertificates.Add(oCertificado);
            // vAmbiente 1 picks the first literal; any other value, including 0, gets the second.
            if (vAmbiente == 1)
            {
                Recepcao400.Url = "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
            }
            else
            {
                Recepcao400.Url = "https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
            }
        }
        /// <summary>
        /// Inserts one row into the notas table through the connection string in application
        /// settings; datahora is accepted but not bound to the command.
        /// </summary>
        public void InsereNotaContabilidade(string cnpj, string nome, int nota, string xml, DateTime data, string chavenfe, string datahora, string cnpjdest, string nomedest, double valornfe,
              int numeronfe, DateTime emissao)
        {
            // The connection is created for this call alone; using disposes it even when the catch
            // blocks rethrow.
            using (NpgsqlConnection oConn = new NpgsqlConnection(Mestre.Properties.Settings.Default.contabilidade))
            {
                try
                {

                    // A newly created connection starts closed, so in practice this always opens
                    // it.
                    if (!(oConn.State == ConnectionState.Open))
                    {
                        oConn.Open();
                    }
                    NpgsqlCommand oCmd = oConn.CreateCommand();
                    // tipo and tempo are fixed literals (1 and 0), and versao is a fixed string
                    // literal; only the named parameters vary per call.
                    oCmd.CommandText = "INSERT INTO notas(nome, tipo, nota, xml, data, chavenfe,  tempo, cnpjdest, nomedest, valornfe, numeronfe, emissao, versao) VALUES (" +
                   "@nome, 1, @nota, @xml, @data, @chavenfe, 0, @cnpjdest, @nomedest, @valornfe, @numeronfe, @emissao, 'Welnozo Net')";
                    // The nome column stores cnpj and nome joined by one space, e.g. cnpj "123"
                    // and nome "ABC" give "123 ABC".
                    oCmd.Parameters.AddWithValue("@nome", cnpj + " " + nome);
                    oCmd.Parameters.AddWithValue("@nota", nota);
                    // Null strings become empty strings, so the text columns receive "" rather
                    // than NULL; the DateTime and numeric arguments are value types and cannot be
                    // null.
                    oCmd.Parameters.AddWithValue("@xml", xml ?? "");
                    oCmd.Parameters.AddWithValue("@data", data);
                    oCmd.Parameters.AddWithValue("@chavenfe", chavenfe ?? "");
                    oCmd.Parameters.AddWithValue("@cnpjdest", cnpjdest ?? "");
                    oCmd.Parameters.AddWithValue("@nomedest", nomedest ?? "");
                    // Rounds to cents with midpoints pushed away from zero, e.g. 10.125 (exact in
                    // binary) becomes 10.13, and -10.125 becomes -10.13.
                    oCmd.Parameters.AddWithValue("@valornfe", Math.Round(valornfe, 2, MidpointRounding.AwayFromZero));
                    oCmd.Parameters.AddWithValue("@numeronfe", numeronfe);
                    oCmd.Parameters.AddWithValue("@emissao", emissao);
                    oCmd.CommandType = CommandType.Text;
                    // ExecuteNonQuery returns the affected row count, not a generated key, so id
                    // holds 1 after a successful single insert.
                    long id = Convert.ToInt64(oCmd.ExecuteNonQuery());
                }
                catch (NpgsqlException ex)
                {
                    // Database errors reach the caller as a plain Exception whose message starts
                    // with "ERRO BANCO DE DADOS: "; the original exception type is not kept as an
                    // inner exception.
                    throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a bad connection string, is rewrapped with the
                    // "ERRO RUNTIME: " prefix; the exception thrown in the first catch is not
                    // caught here, because sibling catch blocks do not catch each other's throws.
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    // Runs on success and on failure; the using block then disposes the already
                    // closed connection.
                    oConn.Close();
                }
            }
        }
        /// <summary>
        /// Ensures every working folder exists before files are written; the five v-prefixed path
        /// fields must already hold paths, or the directory calls inside PastaExiste fail.
        /// </summary>
        public void VerificaPastas()
        {
            PastaExiste(vPastaXMLEnvio);
            PastaExiste(vPastaXMLEnviados);
            PastaExiste(vPastaXMLRetorno);
            PastaExiste(vPastaXMLErro);
            // Built by plain string concatenation, which relies on BaseDirectory ending with a
            // path separator.
            PastaExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\integradas");
            PastaExiste(vPastaXMLLotes);
            PastaExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas");
        }

        /// <summary>
        /// Creates the folder only when it is missing; CreateDirectory also creates any missing
        /// parent folders, so deep paths need no extra steps.
        /// </summary>
        private void PastaExiste(String diretorio)
        {
            if (!(System.IO.Directory.Exists(diretorio)))
                System.IO.Directory.CreateDirectory(diretorio);
        }

        /// <summary>
        /// Walks the subfolders of nota_eletronica\enviados and moves each XML file from
        /// enviados\&lt;folder&gt;\ to enviados\&lt;slice of file name&gt;\&lt;folder&gt;\.
        /// </summary>
        private void OrganizarPastas()
        {
            String dirEnviados = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados";
            string cnpj = Mestre.Properties.Settings.Default.SettingCnpj;
            List<String> chaveNota = new List<string>();
            try
            {
                // Any exception inside the walk lands in the outer empty catch, which ends the
                // whole pass with no error reported, leaving later folders unprocessed.
                foreach (String itemEnviado in System.IO.Directory.GetDirectories(dirEnviados))
                {
                    foreach (String arquivo in System.IO.Directory.GetFiles(itemEnviado))
                    {
                        // This is the name of the folder holding the file, the same as
                        // itemEnviado's last segment.
                        string mes = new DirectoryInfo(Path.GetDirectoryName(arquivo)).Name;
                        // Only folders whose names are exactly 6 characters are processed; moved
                        // files end up under a 14-character folder, so a later pass skips them
                        // rather than moving them again.
                        if (mes.Length == 6)
                        {
                            // The comparison is case-sensitive, so a file ending in ".XML" stays
                            // where it is.
                            if (System.IO.Path.GetExtension(arquivo) == ".xml")
                            {
                                // Takes characters 6 through 19 of the file name, e.g.
                                // "abcdef12345678901234-x.xml" gives "12345678901234"; a name
                                // shorter than 20 characters makes Substring throw, and the outer
                                // catch then stops the pass.
                                String nome = System.IO.Path.GetFileName(arquivo).Substring(6, 14);
                                // Destination is enviados\<slice>\<6-character folder>, so files
                                // keep their month-style grouping under the new level.
                                string enviado_Aprovado_MesAno = System.IO.Path.Combine(dirEnviados, nome, new DirectoryInfo(Path.GetDirectoryName(arquivo)).Name);
                                PastaExiste(enviado_Aprovado_MesAno);
                                // Overwrite is true, so an existing copy with the same name at the
                                // destination is replaced.
                                File.Copy(arquivo, Path.Combine(enviado_Aprovado_MesAno, Path.GetFileName(arquivo)), true);
                                // The original is deleted only after the copy is confirmed to
                                // exist, so a failed copy never loses the file.
                                if (File.Exists(Path.Combine(enviado_Aprovado_MesAno, Path.GetFileName(arquivo))))
                                {
                                    try
                                    {
                                        // A failed delete is ignored, leaving the file in both
                                        // places; the next pass copies it again, overwriting the
                                        // same destination.
                                        File.Delete(arquivo);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills oCertificado from the current user's personal store; it must run before any DefObj
        /// method, because those attach oCertificado to every proxy.
        /// </summary>
        public void pega_certificado()
        {
            //monta a coleção
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            //abre o repositório
            store.Open(OpenFlags.OpenExistingOnly);
            // OpenExistingOnly makes Open throw if the store does not exist rather than creating
            // it.
            X509Certificate2Collection collection = (X509Certificate2Collection)store.Certificates;
            //retorna uma coleção com o filtro
            X509Certificate2Collection collection1 = (X509Certificate2Collection)collection.Find(X509FindType.FindBySubjectDistinguishedName, Mestre.Properties.Settings.Default.certificado_nfe, false);

            // When nothing matches, oCertificado keeps whatever value it had before, and no error
            // is raised here.
            if (collection1.Count == 0)
            {
            }
            else
            {
                // With several matches, the first one in the collection's order is used.
                oCertificado = collection1[0];
            }
        }
    }
}
