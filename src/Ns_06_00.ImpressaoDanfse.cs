/*
 * Builds the printable NFS-e report from an NFS-e XML document and then shows it on screen or
 * exports it to PDF. Imprimir parses the XML and reads the matching row in the nota table, which
 * decides whether the note exists and whether it is cancelled. It then fills one row of
 * dtRelatorio from XML paths and lookups, replaces municipality codes with city names and builds a
 * QR code image. Finally it binds these to an Ns_06_60 Crystal report. The switch helpers turn XML
 * codes into labels, the Trata helpers reformat timestamps, and CriaPDF writes the report to
 * pasta_pdf under the access key.
 */
using System;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using Meus_Controles;
using financeiro;
using padrao;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Xml.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// Set pdf to export instead of showing the report on screen; abrir_pdf only matters when
        /// pdf is true. If the note is not found in the nota table, the method shows a message and
        /// returns before dtRelatorio is touched.
        /// </summary>
        public void Imprimir(String xml, bool pdf, bool abrir_pdf)
        {
            // Collects the quoted municipality codes (tomador, emitente, place of incidence) that
            // later feed the single IN query against the cidades table.
            List<string> cod = new List<string>();
            var doc = new System.Xml.XmlDocument();

            // Trim is needed because XmlDocument.LoadXml rejects whitespace before an XML
            // declaration.
            doc.LoadXml(xml.Trim());

            // The LINQ copy is what every GetValueByPath lookup walks. It is parsed before the
            // newline removal below, so that change affects only doc.
            var raiz = System.Xml.Linq.XDocument.Parse(doc.OuterXml);

            doc.InnerXml = doc.InnerXml.Replace("\n", "");

            System.Xml.XmlNodeList infNFSe = doc.GetElementsByTagName("infNFSe");
            System.Xml.XmlElement el = (System.Xml.XmlElement)infNFSe[0];
            // Requires at least one infNFSe element carrying an Id attribute, otherwise this line
            // throws. Every "NFS" occurrence is removed, so an Id of "NFS" followed by digits
            // yields just the digits, which become the report key and the PDF file name.
            string chave = el.Attributes["Id"].InnerText.Replace("NFS", "");

            //Obter informações adicionais e validar se a nota está cancelada
            DataTable dtInfo = new DataTable();
            // Stays empty for an active note and becomes "Cancelada" only when status is false; it
            // is passed to the report as the situacao_nota parameter.
            string situacao_nota = "";

            // Looks up the note by the DPS number from the XML with uso = 39. TextoSql quotes and
            // escapes that number before it is concatenated into the query.
            dtInfo.Merge(ConsultaSQL.RetornaDataSet("SELECT nota,status  FROM nota  WHERE empresa_id = " + Empresa.ToString() +
                " AND uso = 39  AND nota = " + TextoSql(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "nDPS"))).Tables[0]);

            if (dtInfo.Rows.Count > 0)
            {
                // Only the first matching row is examined; a status that converts to false marks
                // the note as cancelled.
                if (!Convert.ToBoolean(dtInfo.Rows[0]["status"]))
                    situacao_nota = "Cancelada";
            }
            else
            {
                MessageBox.Show("Nota não localizada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //-------------------------------------------------------------------

            dtRelatorio.Rows.Clear();

            // The report always holds exactly one row, because the table is cleared above and a
            // single row is added below.
            DataRow dr = dtRelatorio.NewRow();


            //cod do municipio
            string cod_municipio_tomador = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "endNac", "cMun");
            // These two codes are never read afterwards; the city lookups below read the same XML
            // paths again.
            string cod_municipio_prestador = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "cMun");

            //Dados Tomador

            dr["cnpj_cpf_nif_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "CNPJ");

            // A CPF is used only when the CNPJ path yields an empty value. Either way the document
            // number goes through RetornaMascaraCPFCNPJ, which overwrites the raw CNPJ stored on
            // the line above.
            if(string.IsNullOrEmpty(dr["cnpj_cpf_nif_tomador"].ToString()))
                dr["cnpj_cpf_nif_tomador"] = utilitarios.RetornaMascaraCPFCNPJ(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "CPF"));
                else
                dr["cnpj_cpf_nif_tomador"] = utilitarios.RetornaMascaraCPFCNPJ(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "CNPJ"));
                dr["nome_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "xNome");
                dr["inscricao_mun_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "IM");
                dr["cep_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "endNac", "CEP");
                dr["endereco_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "xLgr");
                dr["telefone_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "fone");
                dr["email_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "email");
                // Holds the raw municipality code for now; it is replaced by the city name further
                // down if the cidades lookup finds it.
                dr["mun_tomador"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "endNac", "cMun");
                // First entry of cod. The order matters only for readability, since the IN query
                // does not depend on it.
                cod.Add(TextoSql(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "endNac", "cMun")));
                //-- Dados Tomador


                //Dados Emitente
                dr["cnpj_cpf_nif_emitente"] = utilitarios.RetornaMascaraCPFCNPJ(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "CNPJ"));
                dr["nome_emitente"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "xNome");
                dr["inscricao_municipal_emit"] = "";
                dr["cep_emit"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "CEP");
                // Joins street, number and district with ", ". A missing part still leaves its
                // separators in place.
                dr["endereco_emitente"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "xLgr") + ", " + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "nro") + ", " + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "xBairro");
                dr["telefone_emit"] = "";
                dr["email_emit"] = "";
                // Also a raw code at this point, later swapped for the city name when cidades has
                // it.
                dr["municipio_emit"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "cMun");
                cod.Add(TextoSql(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "cMun")));
                //--Dados Emitente


                //Dados NFS-e
                string data_emissao_dps = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "dhEmi");

                // The DPS emission timestamp becomes "dd/MM/yyyy hh:mm:ss". Any offset after the
                // seconds is dropped.
                data_emissao_dps = TrataHora(data_emissao_dps);

                string data_hora_nfs = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "dhProc");
                    
                // The processing timestamp gets the same format as the DPS emission time.
                data_hora_nfs = TrataData(data_hora_nfs);

                string data_emissao = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "dCompet");

                // The competence value keeps only its date part and is shown as dd/MM/yyyy.
                data_emissao = TrataCompet(data_emissao);

                cod.Add(TextoSql(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "cLocIncid")));
                
                // The national tax code is matched in the in-memory dtCodSub table. With no match,
                // cod_tributacao_nac keeps the row's default value.
                DataRow[] rowsCodSub = dtCodSub.Select("codigo = '" + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "serv", "cServ", "cTribNac") + "'");
                if (rowsCodSub.Length > 0)
                {
                    // Shown as "code-description", for example a codigo of "A" with a descricao of
                    // "B" yields "A-B".
                    dr["cod_tributacao_nac"] = rowsCodSub[0]["codigo"]?.ToString() + "-" + rowsCodSub[0]["descricao"]?.ToString();
                }

                //Obter descrição do serviço caso tenha sido alterado manual
                DataTable dt = ConsultaSQL.RetornaDataSet("SELECT nota, local_embarque as descricao FROM nota  WHERE empresa_id = " + Empresa.ToString() +
                " AND uso = 39 AND modelo_nota = 39  AND nota = " + TextoSql(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "nDPS"))).Tables[0];


                // The XML description is the default. It is replaced below when the nota table
                // holds a row for the same note with modelo_nota = 39.
                string desc_servico = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "serv", "cServ", "xDescServ");

                if (dt.Rows.Count > 0)
                {
                    // The text stored in local_embarque for this note takes precedence over the
                    // XML's service description.
                    desc_servico = dt.Rows[0]["descricao"].ToString();
                }


                //--Op Simples nacional
                string op_simples;
                // Codes outside 1 to 3, including a missing value, produce an empty label.
                op_simples = RetornaSimples(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "prest", "regTrib", "opSimpNac"));

                //--Apuração tributação

                string apura_trib;
                apura_trib = RetornaRegApura(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "prest", "regTrib", "regApTribSN"));
               
                dr["status"] = dtInfo.Rows[0]["status"];
                dr["nfe_chave_acesso"] = chave;
                dr["data_emissao"] = data_emissao;
                dr["data_hora_nfs"] = data_hora_nfs;
                dr["data_hora_dps"] = data_emissao_dps;
                dr["serie"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "serie");
                dr["municipio_incid_issqn"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "cLocIncid");
                dr["cod_tributacao_mun"] = "";
                dr["pais_prestacao"] = "";
                dr["local_prestacao"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "xLocPrestacao");
                dr["trib_issqn"] = RetornaIssqn(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "trib", "tribMun", "tribISSQN"));
                dr["valor_servico"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "vServPrest", "vServ").Replace(".", ",")).ToString("C2");
                dr["tipo_imunidade"] = "";
                dr["regime_esp_trib"] = RegTribMun(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "prest", "regTrib", "regEspTrib"));
                dr["susp_issqn"] = "";
                dr["nro_proc_susp"] = "";
                dr["benef_mun"] = "";
                dr["calculo_bm"] = "";
                // These tax and base columns are filled with fixed "0,00" text, not with values
                // from the XML.
                dr["bc_issqn"] = "0,00";
                dr["aliq_aplicada"] = "0,00";
                dr["retencao_issqn"] = Issqn_retido(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "trib", "tribMun", "tpRetISSQN"));
                dr["issqn_apurado"] = "0,00";
                dr["ret_pis_cofins"] = "0,00";
                dr["cp"] = "0,00";
                dr["total_trib_federal"] = "0,00";
                dr["desc_condicionado"] = "0,00";
                try
                {
                    // Missing or unparseable discount data falls to the catch, which stores zero
                    // formatted as currency.
                    dr["desc_incond"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "vDescCondIncond").Replace(".", ","));
                }
                catch { dr["desc_incond"] = (0).ToString("C2"); }
                dr["issqn_ret"] = "0,00";
                dr["irrf_iss_csll_ret"] = "0,00";
                dr["pis_cofins_ret"] = "0,00";

                try
                {
                    // Formatted with N2, so a parsed value has no currency symbol, while the
                    // fallback in the catch uses currency format.
                    dr["valor_liquido"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "valores", "vLiq").Replace(".", ",")).ToString("N2");
                }
                catch { dr["valor_liquido"] = (0).ToString("c2"); }
                // The three tax totals are not inside a try. A missing or unparseable value throws
                // out of Imprimir before the report is built.
                dr["val_federais"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "trib", "totTrib", "vTotTrib", "vTotTribFed").Replace(".", ",")).ToString("c2");
                dr["val_estaduais"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "trib", "totTrib", "vTotTrib", "vTotTribEst").Replace(".", ",")).ToString("c2");
                dr["val_municipais"] = Convert.ToDouble(utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "valores", "trib", "totTrib", "vTotTrib", "vTotTribMun").Replace(".", ",")).ToString("c2");
                dr["simples_data_compet"] = op_simples;
                dr["reg_apuracao_trib"] = apura_trib;
                dr["tot_deduc_reduc"] = "0,00";
                // Prefixes the NBS code with "NBS:" for the additional information field.
                dr["info_compl"] = "NBS:" + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "serv", "cServ", "cNBS");
                dr["desc_servico"] = desc_servico;
                dr["nota"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "nDPS");
                dr["numero"] = utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "nNFSe");
                dr["pis"] = "0,00";
                dr["cofins"] = "0,00";
                dr["csll"] = "0,00";
                dr["irrf"] = "0,00";

                DataTable dtCidades = new DataTable();

                // cod holds already-quoted codes, so joining them with commas forms a valid IN
                // list, for example 'X','Y','X'. Repeated codes are harmless in IN.
                dtCidades.Merge(ConsultaSQL.RetornaDataSet("SELECT codigo_municipio, nome_cidade FROM cidades WHERE codigo_municipio IN (" + String.Join(",", cod) + ") ORDER BY record_id").Tables[0]);

                // Each of the three lookups below replaces the raw code with the first matching
                // city name and leaves the code in place when there is no match.
                DataRow[] rowsMunEmit = dtCidades.Select("codigo_municipio = '" + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "emit", "enderNac", "cMun") + "'");
                if (rowsMunEmit.Length > 0)
                {
                    dr["municipio_emit"] = rowsMunEmit[0]["nome_cidade"];
                }

                DataRow[] rowsTomador = dtCidades.Select("codigo_municipio = '" + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "DPS", "infDPS", "toma", "end", "endNac", "cMun") + "'");
                if (rowsTomador.Length > 0)
                {
                    dr["mun_tomador"] = rowsTomador[0]["nome_cidade"];
                }

                DataRow[] rowsIssqn = dtCidades.Select("codigo_municipio = '" + utilitarios.GetValueByPath(raiz, "NFSe", "infNFSe", "cLocIncid") + "'");
                if (rowsIssqn.Length > 0)
                {
                    dr["municipio_incid_issqn"] = rowsIssqn[0]["nome_cidade"];
                }

                // The row is added only after all columns are set, so the report never sees a
                // partly filled row.
                dtRelatorio.Rows.Add(dr);

            // The QR code link is built from the text in txtChaveAcesso, not from the key read
            // from the XML.
            string url2 = "https://www.nfse.gov.br/ConsultaPublica/?tpc=1&chave=" + txtChaveAcesso.Text.Trim();
           
            monta_nfe mn = new monta_nfe();

            // The QR image bytes go into the logotipo column of a one-row banco table, which the
            // report uses as its image source.
            byte[] bonmpFiles = mn.CriarQrCode(url2);

            dataset.dts1.bancoDataTable t = new dataset.dts1.bancoDataTable();

            DataRow dr_banco = t.NewRow();
            dr_banco["logotipo"] = bonmpFiles;
            
            t.Rows.Add(dr_banco);

            Ns_06_60 cr = new Ns_06_60();

            // The table names "nota" and "banco" must match the tables defined in the Ns_06_60
            // report, or SetDataSource fails.
            cr.Database.Tables["nota"].SetDataSource(dtRelatorio);

            cr.Database.Tables["banco"].SetDataSource(t);

            // Must be set after the data sources are bound and before the report is displayed or
            // exported.
            cr.DataDefinition.ParameterFields["situacao_nota"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(situacao_nota));

            if (!pdf)
            {
                relatorios_crystal.AbreTela(cr);
            }
            else
            {
                // The cleaned key from the XML names the PDF file.
                CriaPDF(cr, chave, abrir_pdf);
            }
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote, so O'Neil becomes
        /// 'O''Neil'. A null value becomes ''.
        /// </summary>
        private static string TextoSql(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Expects text of the form date, then 'T', then at least eight time characters. Without a
        /// 'T' the index into sep throws, and a shorter time part makes Substring throw. The date
        /// part is parsed by Convert.ToDateTime under the current culture.
        /// </summary>
        public string TrataHora (string data)
            {
            string[] sep = data.Split('T');
            string data2 = Convert.ToDateTime(sep[0]).ToString("dd/MM/yyyy");
            string hora = sep[1].Substring(0, 8);
            return data2 + " " + hora;
             } 

        /// <summary>
        /// Same steps and same preconditions as TrataHora; it is used for the NFS-e processing
        /// timestamp.
        /// </summary>
        public string TrataData(string data)
        {
            string[] sep = data.Split('T');
            string data2 = Convert.ToDateTime(sep[0]).ToString("dd/MM/yyyy");
            string hora = sep[1].Substring(0, 8);
            return data2 + " " + hora;
        }

        /// <summary>
        /// Without a 'T', the whole string is parsed as the date.
        /// </summary>
        public string TrataCompet(string data)
        {
            string[] sep = data.Split('T');
            return Convert.ToDateTime(sep[0]).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Maps the opSimpNac code to its label. A null code falls to default like any unknown
        /// value and yields an empty string.
        /// </summary>
        public string RetornaSimples(string codigo_simples)
        {
            string descricao_simples;

            switch (codigo_simples) {

                case "1":
                    descricao_simples = "Não Optante";
                    break;
                    
                case "2":
                    descricao_simples = "Optante - Microempreendedor Individual(MEI)";
                    break;

                case "3":
                    descricao_simples = "Optante - Microempresa ou Empresa de Pequeno Porte(ME / EPP)";
                    break;

                default:
                    descricao_simples = "";
                    break;
            }

            return descricao_simples;
        }

        /// <summary>
        /// Maps the regApTribSN code (0 to 3) to its apuration regime text. Any other value,
        /// including null, yields an empty string.
        /// </summary>
        public string RetornaRegApura(string regime_apuracao)
            {
            string desc_apura;
            
            switch (regime_apuracao)
            {
                case "0":
                    desc_apura = "Nenhum";
                    break;
                case "1":
                    desc_apura = "Regime de apuração dos tributos federais e municipal pelo SN";
                    break;
                case "2":
                    desc_apura = "Regime de apuração dos tributos federais pelo SN e o ISSQN pela NFS-e conforme respectiva legislação municipal do tributo";
                    break;
                case "3":
                    desc_apura = "Regime de apuração dos tributos federais e municipal pela NFS-e conforme respectivas legilações federal e municipal de cada tributo";
                    break;
                default:
                    desc_apura = "";
                    break;
            }

            return desc_apura;
            }

        /// <summary>
        /// Maps tribISSQN codes 1 to 4 to ISSQN treatment labels. Anything else yields an empty
        /// string.
        /// </summary>
        public string RetornaIssqn(string trib_issqn)
        {
            string desc_issqn;

            switch (trib_issqn)
                {
                case "1": desc_issqn = "Operação tributável"; break;
                case "2": desc_issqn = "Imunidade"; break;
                case "3": desc_issqn = "Exportação de serviço"; break;
                case "4": desc_issqn = "Não Incidência"; break;
                default:
                        desc_issqn = "";
                        break;
                }

            return desc_issqn;
        }

        /// <summary>
        /// Maps tpRetISSQN codes 1 to 3 to who withholds the ISSQN. Anything else yields an empty
        /// string.
        /// </summary>
        public string Issqn_retido(string ret_issqn)
            {
            string ret;

            switch (ret_issqn)
                {
                case "1": ret = "Não Retido"; break;
                case "2": ret = "Retido pelo Tomador"; break;
                case "3": ret = "Retido pelo Intermediario"; break;
                default:
                    ret = "";
                    break;
                }

            return ret;
            }

        /// <summary>
        /// Maps regEspTrib codes 0 to 6 to the municipal special regime. Anything else yields an
        /// empty string.
        /// </summary>
        public string RegTribMun(string reg_tib_mun)
            {
            string ret_reg_tribmun;

            switch (reg_tib_mun) {
                    case "0": ret_reg_tribmun = "Nenhum"; break;
                    case "1": ret_reg_tribmun = "Ato Cooperado (Cooperativa)"; break;
                    case "2": ret_reg_tribmun = "Estimativa"; break;
                    case "3": ret_reg_tribmun = "Microempresa Municipal"; break;
                    case "4": ret_reg_tribmun = "Notário ou Registrador"; break;
                    case "5": ret_reg_tribmun = "Profissional Autônomo"; break;
                    case "6": ret_reg_tribmun = "Sociedade de Profissionais"; break;
                default:
                    ret_reg_tribmun = "";
                    break;
                }

            return ret_reg_tribmun;
            }

        public void CriaPDF(Ns_06_60 relatorio, string chave_acesso, bool abre_arquivo)
        {
            // When pasta_pdf is null or empty, nothing is exported and no message is shown.
            if (!String.IsNullOrEmpty(pasta_pdf))
            {
                try
                {

                    if (!Directory.Exists(pasta_pdf))
                    {
                        Directory.CreateDirectory(pasta_pdf);

                    }

                    //força o crystal a mostrar as imagens de capa 

                    //instanceia no viewer do crystal reports para forçar a exibição da capa. pois o exportoption não traz
                    CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
                    crystalReportViewer1.Dock = DockStyle.Fill;
                    crystalReportViewer1.Visible = true;
                    crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;

                    // The viewer must be in the form's Controls with its ReportSource set before
                    // Export for the cover images to appear. It is hidden right after being added
                    // so it never shows on screen.
                    Controls.Add(crystalReportViewer1);
                    crystalReportViewer1.Visible = false;

                    ExportOptions CrExportOptions;
                    DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();

                    PdfRtfWordFormatOptions CrFormatTypeOptions = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();

                    CrDiskFileDestinationOptions.DiskFileName = Path.Combine(pasta_pdf, chave_acesso + ".pdf");
                    crystalReportViewer1.ReportSource = relatorio;
                    // ExportOptions is taken from the report itself, so the settings below
                    // configure that report's own export.
                    CrExportOptions = relatorio.ExportOptions;

                    {
                        CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                        CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                        CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                        CrExportOptions.FormatOptions = CrFormatTypeOptions;
                    }

                    // Writes the PDF to pasta_pdf under the access key plus ".pdf".
                    relatorio.Export();

                    // Detaches the temporary viewer once export has finished. This line is skipped
                    // if Export throws.
                    Controls.Remove(crystalReportViewer1);


                    // Process.Start with a file path asks the shell to open it with the associated
                    // PDF program.
                    if (abre_arquivo)
                        Process.Start(Path.Combine(pasta_pdf, chave_acesso + ".pdf"));
                }
                catch (IOException e)
                {
                    // I/O failures, such as the target PDF still being open elsewhere, get a
                    // message that suggests retrying later.
                    MessageBox.Show(e.Message + " Aguarde alguns minutos e tente novamente!", "Erro de entrada e saída!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception e)
                {
                    sql_padrao1 padrao = new sql_padrao1();
                    MessageBox.Show(e.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: components is released only on explicit disposal, never
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
