/*
 * Reads a service-invoice (NFS-e) XML file chosen by the user into the fields of this form, in one
 * click handler. After a file-type check and a load with external resolution turned off, the
 * handler turns away any file that carries tags of other document kinds. It then reads one of
 * three layouts: ns3/ns4-prefixed, an NFES layout with NOTA_FISCAL, PRESTADOR and impostos
 * elements, or an unprefixed layout. In each layout the provider's CNPJ/CPF is looked up in the
 * database; a registered provider fills the provider labels, and an unknown one opens the
 * registration form from padrao.dll. The run ends with CalcularImpostosTotais and by enabling
 * btnSalvarNFSe, both working on the same form controls the import has just written.
 */
using Meus_Controles;
using Mestre;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace nota
{
    public partial class Ns_05_00 : Form_pai3
    {
        /// <summary>
        /// The result of this handler is the state of the form's controls, not a return value. Each
        /// rejection leaves the method early through a return. Failures while reading end in the
        /// single outer catch. Provider-not-found paths do not return; they go on to the totals
        /// step.
        /// </summary>
        private void importarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LimpaCampos runs before the dialog opens, so it runs even when the user cancels.
            // After a cancel, the only other step taken is enabling btnSalvarNFSe at the end of
            // the method.
            LimpaCampos();

            // No Filter is set on the dialog, so any file can be picked. The extension test below
            // is the only check made before the file is handed to the XML parser.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileName is the full path of the chosen file. Path.GetExtension returns its last
                // extension with the leading dot, for example ".xml" for "nota.xml", or an empty
                // string when the name has no extension.
                string xsd = openFileDialog1.FileName;
                string vExte = Path.GetExtension(xsd);
                string vTipoExte = ".xml";

                // The comparison is ordinal and case-sensitive. "NOTA.XML" gives ".XML" and is
                // refused here just like ".txt" or a name with no extension.
                if (vExte != vTipoExte)
                {
                    MessageBox.Show("O arquivo que você está tentando importar não é do tipo XML!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    LimpaCampos();
                    // Every rejection in this handler follows the same pattern: show the message,
                    // call LimpaCampos, call btnImportaXml_Click with a throwaway sender and args,
                    // then return. The return skips CalcularImpostosTotais and also skips enabling
                    // btnSalvarNFSe at the end.
                    btnImportaXml_Click(new object(), new EventArgs());
                    return;
                }

                // The XML gives the tax values, not every rate (IRRF): with Calculos Manuais checked,
                // selecting ISS retido below and leaving a field keep them and recompute only the net.
                ckCalculosManuais.Checked = true;
                // Everything from loading to CalcularImpostosTotais shares this try. Any exception
                // jumps to the message in the catch, for example InnerText read on the null that
                // the node indexer returns for a required child element that is absent. Fields
                // filled before the failure stay filled, and ckCalculosManuais stays checked
                // because it was set before the try.
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    doc.XmlResolver = null;
                    // Malformed content makes Load throw an XmlException. That lands in the outer
                    // catch, with the parser's message appended to the text shown.
                    doc.Load(openFileDialog1.FileName);

                    // GetElementsByTagName matches an element's qualified Name anywhere in the
                    // document, so these lists collect the given tags at any depth. The seven
                    // lists feed the guards below, which refuse files that carry any of these
                    // tags.
                    XmlNodeList elemlistNFe = doc.GetElementsByTagName("infNFe"); //TESTE NFe
                    XmlNodeList elemlistCTe = doc.GetElementsByTagName("infCte"); //TESTE CTe
                    XmlNodeList elemlistChave = doc.GetElementsByTagName("infCFe"); //TESTE Chave
                    XmlNodeList elemlistNFEnvia = doc.GetElementsByTagName("descEvento"); //TESTE NFeEnvia
                    XmlNodeList elemlistNFCancela = doc.GetElementsByTagName("xJust"); //TESTE NFeCanecela
                    XmlNodeList elemlistCFeCanc = doc.GetElementsByTagName("CFeCanc"); //TESTE CFeCanc
                    XmlNodeList elemlistMDFe = doc.GetElementsByTagName("infMDFe"); //TESTE MDFe

                    // In effect each of the seven guards below refuses the file on the first
                    // element found in its list. A file passes all of them only when it has no
                    // infMDFe, CFeCanc, xJust, descEvento, infCFe, infCte or infNFe element. All
                    // guards show the same NFS-e mismatch message, so their order does not change
                    // what the user sees.
                    var nNFMDFe = doc.GetElementsByTagName("nMDF").OfType<XmlNode>();
                    var nNF = nNFMDFe.ToString();
                    string vchMDFe = "ns4:Numero";
                    string vchMDFe2 = "Numero";

                    if (nNF != null && nNF.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistMDFe)
                        {
                            if (Convert.ToString(relatorio["infMDFe"]) != vchMDFe || Convert.ToString(relatorio["infMDFe"]) != vchMDFe2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    // This guard refuses any file holding a CFeCanc element. The infCFe guard
                    // further down is entered through the same nCFe lookup.
                    var nNFCFe = doc.GetElementsByTagName("nCFe").OfType<XmlNode>();
                    var nCF = nNFCFe.ToString();
                    string vchCanc = "ns4:Numero";
                    string vchCanc2 = "Numero";

                    if (nCF != null && nCF.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistCFeCanc)
                        {
                            if (Convert.ToString(relatorio["CFeCanc"]) != vchCanc || Convert.ToString(relatorio["CFeCanc"]) != vchCanc2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    var nNFJust = doc.GetElementsByTagName("xJust").OfType<XmlNode>();
                    var nJust = nNFJust.ToString();
                    string vchJus = "ns4:Numero";
                    string vchJus2 = "Numero";

                    if (nJust != null && nJust.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistNFCancela)
                        {
                            if (Convert.ToString(relatorio["xJust"]) != vchJus || Convert.ToString(relatorio["xJust"]) != vchJus2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    var nNFDescEven = doc.GetElementsByTagName("descEvento").OfType<XmlNode>();
                    var nDescEven = nNFDescEven.ToString();
                    string vchEnvio = "ns4:Numero";
                    string vchEnvio2 = "Numero";

                    if (nDescEven != null && nDescEven.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistNFEnvia)
                        {
                            if (Convert.ToString(relatorio["descEvento"]) != vchEnvio || Convert.ToString(relatorio["descEvento"]) != vchEnvio2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    // This guard refuses a file with an infCFe element. It shares its entry test
                    // with the CFeCanc guard above.
                    var nNFChave = doc.GetElementsByTagName("nCFe").OfType<XmlNode>();
                    var nChave = nNFChave.ToString();
                    string vchChave = "ns4:Numero";
                    string vchChave2 = "Numero";

                    if (nChave != null && nChave.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistChave)
                        {
                            if (Convert.ToString(relatorio["infCFe"]) != vchChave || Convert.ToString(relatorio["infCFe"]) != vchChave2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    var nNFCte = doc.GetElementsByTagName("nCT").OfType<XmlNode>();
                    var nCte = nNFCte.ToString();
                    string vchCte = "ns4:Numero";
                    string vchCte2 = "Numero";

                    if (nCte != null && nCte.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistCTe)
                        {
                            if (Convert.ToString(relatorio["infCte"]) != vchCte || Convert.ToString(relatorio["infCte"]) != vchCte2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }

                    // This is the last guard. A file that reaches the layout choice below has none
                    // of the seven guarded tags.
                    var nNFe = doc.GetElementsByTagName("nNF").OfType<XmlNode>();
                    var numero = nNFe.ToString();
                    string vchNFe = "ns4:Numero";
                    string vchNFe2 = "Numero";


                    if (numero != null && numero.Count() > 0)
                    {
                        foreach (XmlNode relatorio in elemlistNFe)
                        {
                            if (Convert.ToString(relatorio["infNFe"]) != vchNFe || Convert.ToString(relatorio["infNFe"]) != vchNFe2)
                            {
                                MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                LimpaCampos();
                                btnImportaXml_Click(new object(), new EventArgs());
                                return;
                            }
                        }
                    }


                    // The layout is chosen by literal names. ns3:CompNfse or ns2:Nfse selects the
                    // prefixed branch, an NFES element selects the NOTA_FISCAL branch, and
                    // anything else falls to the unprefixed branch. Because matching is on the
                    // written name, the same structure written with other prefixes also goes to
                    // the unprefixed branch. There the bare name CodigoVerificacao matches no
                    // prefixed element, so such a file is refused as not registered.
                    XmlNodeList elemList = doc.GetElementsByTagName("ns3:CompNfse");
                    XmlNodeList elemList2 = doc.GetElementsByTagName("ns2:Nfse");
                    XmlNodeList elemList3 = doc.GetElementsByTagName("NFES");


                    if (elemList.Count > 0 || elemList2.Count > 0)
                    {
                        // Each piece of data is fetched under both prefixes. In every choice
                        // below, the ns4 list is read first and the ns3 list is the fallback.
                        XmlNodeList elemListPrestador = doc.GetElementsByTagName("ns4:IdentificacaoPrestador");
                        XmlNodeList elemListNFe = doc.GetElementsByTagName("ns4:InfNfse");
                        XmlNodeList elemListNRPS = doc.GetElementsByTagName("ns4:IdentificacaoRps");
                        XmlNodeList elemListServicos = doc.GetElementsByTagName("ns4:Servico");
                        XmlNodeList elemListValores = doc.GetElementsByTagName("ns4:Valores");
                        XmlNodeList elemListVerificacaoCodigo = doc.GetElementsByTagName("ns4:CodigoVerificacao");

                        XmlNodeList ElemListPrestadorNFSE = doc.GetElementsByTagName("ns3:IdentificacaoPrestador");
                        XmlNodeList elemListNFeNFSE = doc.GetElementsByTagName("ns3:IdentificacaoNfse");
                        // ns2:Nfse is fetched again here as the node whose ns3:DataEmissao child
                        // gives the emission date in ns3 files.
                        XmlNodeList elemListNRPSNFSE = doc.GetElementsByTagName("ns2:Nfse");
                        XmlNodeList elemListServicosNFSE = doc.GetElementsByTagName("ns3:Servico");
                        XmlNodeList elemListValoresNFSE = doc.GetElementsByTagName("ns3:Valores");
                        XmlNodeList elemListVerificacaoCodigoNFSE = doc.GetElementsByTagName("ns3:CodigoVerificacao");

                        // Without a CodigoVerificacao element under either prefix, the file is
                        // refused before any field is filled.
                        if (elemListVerificacaoCodigo.Count == 0 && elemListVerificacaoCodigoNFSE.Count == 0)
                        {
                            MessageBox.Show("Arquivo não protocolado pela prefeitura do seu município!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            LimpaCampos();
                            btnImportaXml_Click(new object(), new EventArgs());
                            return;
                        }

                        // Both values start empty so that the precedence test below can tell which
                        // prefix supplied a number.
                        string CpfCnpjPrestador = "";
                        string CpfCnpjPrestadorNFSE = "";

                        // When several provider blocks exist, the loop keeps the last one's Cnpj.
                        // A block with no ns4:Cnpj child gives null from the indexer, and reading
                        // InnerText on it throws into the outer catch, which ends the import. The
                        // ns3 loop below behaves the same way.
                        foreach (XmlNode relatorio in elemListPrestador)
                        {
                            CpfCnpjPrestador = relatorio["ns4:Cnpj"].InnerText;
                        }
                        foreach (XmlNode relatorio in ElemListPrestadorNFSE)
                        {
                            CpfCnpjPrestadorNFSE = relatorio["ns3:Cnpj"].InnerText;
                        }

                        // The ns4 number wins over the ns3 number when both are present. Dots,
                        // slashes and dashes are removed so the label holds digits only; for
                        // example, "11.222.333/0001-44" becomes "11222333000144".
                        if (string.IsNullOrEmpty(CpfCnpjPrestador) && string.IsNullOrEmpty(CpfCnpjPrestadorNFSE))
                        {
                            lblCNPJCPFPrestador.Text = "";

                        }
                        else if (!string.IsNullOrEmpty(CpfCnpjPrestador))
                        {
                            lblCNPJCPFPrestador.Text = CpfCnpjPrestador.Replace(".", "").Replace("/", "").Replace("-", "");                            
                        }
                        else if (!string.IsNullOrEmpty(CpfCnpjPrestadorNFSE))
                        {
                            lblCNPJCPFPrestador.Text = CpfCnpjPrestadorNFSE.Replace(".", "").Replace("/", "").Replace("-", "");                            
                        }

                        // An empty label here means neither prefix gave a number, so the file is
                        // refused as not being an NFS-e.
                        if (string.IsNullOrEmpty(lblCNPJCPFPrestador.Text))
                        {
                            MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            LimpaCampos();
                            btnImportaXml_Click(new object(), new EventArgs());
                            return;
                        }

                        //Puxa o nome
                        DataTable vdtFornecedores = new DataTable();
                        // The provider must exist in diversos and be linked to the current Empresa
                        // through empresa_clientes. It must also have matching rows in
                        // diversos_enderecos, diversos_juridica and tabelasitens; a provider
                        // missing any of these joins gets no row and goes to the not-registered
                        // branch. Single quotes in the number are doubled for the SQL literal.
                        // Merge copies the first result table into the empty DataTable.
                        vdtFornecedores.Merge(ConsultaSQL.RetornaDataSet("SELECT d.record_id as idprestador, d.cgc_cic, d.nome, de.endereco, de.numero_imovel, de.cep, de.bairro, de.cidade, de.estado, de.complemento, dj.inscricao_municipal, ti.descricao as regime, ec.tipo_cadastro as vinculo FROM diversos_enderecos de, diversos d, empresa_clientes ec, diversos_juridica dj, tabelasitens ti WHERE d.record_id = ec.cliente_id AND de.empresa_id = d.record_id AND dj.empresa_id = d.record_id AND ti.item = dj.tipo_empresa AND ti.tabela_id = 9 AND ec.empresa_id = " + Empresa + " AND d.cgc_cic = '" + lblCNPJCPFPrestador.Text.Replace("'", "''") + "'").Tables[0], true);

                        // When several rows match, for example one for each address in
                        // diversos_enderecos, only Rows[0] is used.
                        if (vdtFornecedores.Rows.Count > 0)
                        {
                            // A vinculo of "7" or "0" ends this branch without a message. No
                            // provider, invoice, service or value data is read. The flow goes on
                            // to CalcularImpostosTotais with only the number label filled.
                            if (Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "7" && Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "0")
                            {
                                // Tag keeps the provider's record_id as a string, alongside the
                                // digits shown in Text.
                                lblCNPJCPFPrestador.Tag = vdtFornecedores.Rows[0]["idprestador"].ToString();
                                // Provider name and address come only from the database row. The
                                // number label keeps the digits read from the file.
                                lblRazaoSocialPrestador.Text = vdtFornecedores.Rows[0]["nome"].ToString();
                                lblCEPPrestador.Text = vdtFornecedores.Rows[0]["cep"].ToString();
                                lblEnderecoPrestador.Text = vdtFornecedores.Rows[0]["endereco"].ToString();
                                lblNImovelPrestador.Text = vdtFornecedores.Rows[0]["numero_imovel"].ToString();
                                lblComplementoPrestador.Text = vdtFornecedores.Rows[0]["complemento"].ToString();
                                lblBairroPrestador.Text = vdtFornecedores.Rows[0]["bairro"].ToString();
                                lblUFPrestador.Text = vdtFornecedores.Rows[0]["estado"].ToString();
                                lblCidadePrestador.Text = vdtFornecedores.Rows[0]["cidade"].ToString();

                                //Puxa 1 das 3 notas (já que tem o RPS), de várias vezes que tem um arquivo (só vai puxar a NF que tiver primeiro)
                                try
                                {
                                    // This inner try has an empty catch. A missing Numero,
                                    // DataEmissao or Serie child, or a date that does not parse,
                                    // stops only this block, so the service and value reading
                                    // further down still runs.
                                    string vdtNumeroNota = "";
                                    string vdtDataNota = "";
                                    string vdtNumeroNFSE = "";
                                    string vdtDataNFSE = "";

                                    // Each of these loops keeps the last match in document order.
                                    // In ns3 files the number comes from ns3:IdentificacaoNfse and
                                    // the date from the ns2:Nfse element, which are two different
                                    // nodes.
                                    foreach (XmlNode relatorio in elemListNFe)
                                    {
                                        vdtNumeroNota = relatorio["ns4:Numero"].InnerText;
                                        vdtDataNota = relatorio["ns4:DataEmissao"].InnerText;
                                    }

                                    foreach (XmlNode relatorio in elemListNFeNFSE)
                                    {
                                        vdtNumeroNFSE = relatorio["ns3:Numero"].InnerXml;
                                    }

                                    foreach (XmlNode relatorio in elemListNRPSNFSE)
                                    {
                                        vdtDataNFSE = relatorio["ns3:DataEmissao"].InnerXml;
                                    }

                                    // The ns4 pair is used only when both number and date are
                                    // non-empty; otherwise the ns3 pair is tried. If neither pair
                                    // is complete, txtNNFSe and the date keep their earlier
                                    // values.
                                    if (!string.IsNullOrEmpty(vdtNumeroNota) && !string.IsNullOrEmpty(vdtDataNota))
                                    {
                                        // Split('T') keeps only the date part of a timestamp
                                        // shaped like yyyy-MM-ddThh:mm:ss; a value without a T is
                                        // used whole. Dots are removed from the number, so "1.234"
                                        // is shown as "1234".
                                        string[] vData = vdtDataNota.ToString().Split('T');

                                        txtNNFSe.Text = vdtNumeroNota.Replace(".", "");
                                        // Convert.ToDateTime parses the date part under the
                                        // current culture. If it throws, the inner catch also
                                        // skips the RPS and series steps below.
                                        dataEmissaoCompetencia.Value = Convert.ToDateTime(vData[0]);
                                    }
                                    else if (!string.IsNullOrEmpty(vdtNumeroNFSE) && !string.IsNullOrEmpty(vdtDataNFSE))
                                    {
                                        string[] vData = vdtDataNFSE.ToString().Split('T');

                                        txtNNFSe.Text = vdtNumeroNFSE.Replace(".", "");
                                        dataEmissaoCompetencia.Value = Convert.ToDateTime(vData[0]);
                                    }

                                    string vNumeroNFSe = "";
                                    string vNSerie = "";

                                    // Only ns4:IdentificacaoRps is searched, so a file with ns3
                                    // elements alone always takes the else branch.
                                    foreach (XmlNode relatorio in elemListNRPS)
                                    {
                                        // If the ns4:Serie child is absent, this line throws
                                        // before txtNRPS and txtNSerie are set. Both then keep
                                        // their earlier values.
                                        vNumeroNFSe = relatorio["ns4:Numero"].InnerText;
                                        vNSerie = relatorio["ns4:Serie"].InnerText;

                                    }


                                    if (elemListNRPS.Count > 0)
                                    {
                                        txtNRPS.Text = vNumeroNFSe.Replace(".", "");
                                        txtNSerie.Text = vNSerie;
                                    }
                                    else
                                    {
                                        // Without an RPS element, the RPS number falls back to the
                                        // ns3 NFS-e number with its dots removed, and the series
                                        // is "0". If no ns3 number was found, txtNRPS gets an
                                        // empty string.
                                        txtNRPS.Text = vdtNumeroNFSE.Replace(".", "");
                                        txtNSerie.Text = "0";
                                    }

                                }
                                catch { }


                                //Servicos
                                string vCodMunicipio = "";

                                // The ns4 service list is used when it has elements, otherwise the
                                // ns3 list, and each loop keeps the last Servico. These reads are
                                // outside any inner try, so a missing child such as
                                // ItemListaServico throws into the outer catch and ends the import
                                // here. The municipality code comes from CodigoMunicipio in ns4
                                // files but from MunicipioPrestacaoServico in ns3 files.
                                if (elemListServicos.Count > 0)
                                {
                                    foreach (XmlNode relatorio in elemListServicos)
                                    {
                                        string vItemLista = relatorio["ns4:ItemListaServico"].InnerText;
                                        string vCodTributacao = relatorio["ns4:CodigoTributacaoMunicipio"].InnerText;
                                        string vDiscriminacaoServico = relatorio["ns4:Discriminacao"].InnerText;
                                        vCodMunicipio = relatorio["ns4:CodigoMunicipio"].InnerText;

                                        // Dots are removed from the list item, so "14.01" is
                                        // stored as "1401". CodigoTributacaoMunicipio is copied as
                                        // written.
                                        txtCodigoServico.Text = vItemLista.Replace(".", "");
                                        txtCodigoAtividade.Text = vCodTributacao;
                                        txtDescricaoServico.Text = vDiscriminacaoServico;
                                    }
                                }
                                else
                                {
                                    foreach (XmlNode relatorio in elemListServicosNFSE)
                                    {
                                        string vItemLista = relatorio["ns3:ItemListaServico"].InnerText;
                                        string vCodTributacao = relatorio["ns3:CodigoTributacaoMunicipio"].InnerText;
                                        string vDiscriminacaoServico = relatorio["ns3:Discriminacao"].InnerText;
                                        vCodMunicipio = relatorio["ns3:MunicipioPrestacaoServico"].InnerText;

                                        txtCodigoServico.Text = vItemLista.Replace(".", "");
                                        txtCodigoAtividade.Text = vCodTributacao;
                                        txtDescricaoServico.Text = vDiscriminacaoServico;
                                    }
                                }

                                DataTable vdtCodMunicipio = new DataTable();
                                // UF and city name are looked up from the municipality code, with
                                // pais_id 31 in the filter. With no match, for example an empty
                                // code when no Servico element was found, combUF and combCidade
                                // are left as they were. Only the first matching row is used.
                                vdtCodMunicipio.Merge(ConsultaSQL.RetornaDataSet("SELECT uf, nome_cidade FROM estados INNER JOIN cidades ON estados.record_id = cidades.estado_id AND pais_id = 31 AND codigo_municipio = '" + vCodMunicipio.Replace("'", "''") + "'").Tables[0], true);

                                if (vdtCodMunicipio.Rows.Count > 0)
                                {
                                    // InsereCidade receives the city name before combCidade.Text
                                    // is assigned, so whatever it does with the name has run by
                                    // the time the text is set.
                                    combUF.Text = vdtCodMunicipio.Rows[0]["uf"].ToString();
                                    InsereCidade(vdtCodMunicipio.Rows[0]["nome_cidade"].ToString());
                                    combCidade.Text = vdtCodMunicipio.Rows[0]["nome_cidade"].ToString();
                                }

                                //Valores

                                if (elemListValores.Count > 0)
                                {
                                    // ValorServicos, BaseCalculo and ValorLiquidoNfse are
                                    // required; a missing one throws into the outer catch. Every
                                    // other value sits in its own try, so a missing or unparseable
                                    // element leaves its box as it was. The net value from the
                                    // file fills both txtValorLiquido and txtTotalPagar.
                                    foreach (XmlNode relatorio in elemListValores)
                                    {
                                        string vRetBaseCalculo = relatorio["ns4:ValorServicos"].InnerText;
                                        string vValorBaseCalculo = relatorio["ns4:BaseCalculo"].InnerText;
                                        string vTotalPagar = relatorio["ns4:ValorLiquidoNfse"].InnerText;

                                        txtTotalServico.Text = Convert.ToDouble(vRetBaseCalculo.Replace(".", ",")).ToString("n2");
                                        txtBaseCalculo.Text = Convert.ToDouble(vValorBaseCalculo.Replace(".", ",")).ToString("n2");
                                        txtValorLiquido.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");
                                        txtTotalPagar.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");

                                        //ALIQUOTA ISS
                                        double vencAliquotaISS = 0;
                                        try
                                        {
                                            // The rate goes through the same dot-to-comma step and
                                            // is shown as written; for example, "5.00" gives
                                            // "5,00". The ns3 branch below reads the rate
                                            // differently.
                                            vencAliquotaISS = Convert.ToDouble(relatorio["ns4:Aliquota"].InnerText.Replace(".", ","));
                                            txtAliquotaISS.Text = vencAliquotaISS.ToString("n2");
                                        }
                                        catch { }

                                        //DEDUCAO
                                        double vDeducao = 0;
                                        try
                                        {
                                            vDeducao = Convert.ToDouble(relatorio["ns4:ValorDeducoes"].InnerText.Replace(".", ","));
                                            txtDeducao.Text = vDeducao.ToString("n2");
                                        }
                                        catch { }


                                        //VALOR ISS
                                        double vencValorISS = 0;
                                        try
                                        {
                                            vencValorISS = Convert.ToDouble(relatorio["ns4:ValorIss"].InnerText.Replace(".", ","));
                                            txtValorISS.Text = vencValorISS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR PIS
                                        double vencValorPIS = 0;
                                        try
                                        {
                                            vencValorPIS = Convert.ToDouble(relatorio["ns4:ValorPis"].InnerText.Replace(".", ","));
                                            txtValorPIS.Text = vencValorPIS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR COFINS
                                        double vencValorCofins = 0;
                                        try
                                        {
                                            vencValorCofins = Convert.ToDouble(relatorio["ns4:ValorCofins"].InnerText.Replace(".", ","));
                                            txtValorCofins.Text = vencValorCofins.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR INSS
                                        double vencValorINSS = 0;
                                        try
                                        {
                                            vencValorINSS = Convert.ToDouble(relatorio["ns4:ValorInss"].InnerText.Replace(".", ","));
                                            txtValorINSS.Text = vencValorINSS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR IRRF
                                        double vencValorIRRF = 0;
                                        try
                                        {
                                            vencValorIRRF = Convert.ToDouble(relatorio["ns4:ValorIr"].InnerText.Replace(".", ","));
                                            txtValorIRRF.Text = vencValorIRRF.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR CSLL
                                        double vencValorCSLL = 0;
                                        try
                                        {
                                            vencValorCSLL = Convert.ToDouble(relatorio["ns4:ValorCsll"].InnerText.Replace(".", ","));
                                            txtValorCSLL.Text = vencValorCSLL.ToString("n2");
                                        }
                                        catch { }

                                        //OUTRAS RETENCOES
                                        double vencValorOutrasRetencoes = 0;
                                        try
                                        {
                                            vencValorOutrasRetencoes = Convert.ToDouble(relatorio["ns4:OutrasRetencoes"].InnerText.Replace(".", ","));
                                            txtOutrasRetencoes.Text = vencValorOutrasRetencoes.ToString("n2");
                                        }
                                        catch { }

                                        //DESCONTO INCONDICIONADO
                                        double vencValDescIncond = 0;
                                        try
                                        {
                                            vencValDescIncond = Convert.ToDouble(relatorio["ns4:DescontoIncondicionado"].InnerText.Replace(".", ","));
                                            txtDescIncondicionado.Text = vencValDescIncond.ToString("n2");
                                        }
                                        catch { }

                                        //DESCONTO CONDICIONADO
                                        double vencValDescCond = 0;
                                        try
                                        {
                                            vencValDescCond = Convert.ToDouble(relatorio["ns4:DescontoCondicionado"].InnerText.Replace(".", ","));
                                            txtDescCondicionado.Text = vencValDescCond.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR ISS RETIDO
                                        double vValISSRetido = 0;
                                        // vValISSRetido stays 0 when ValorIssRetido is absent or
                                        // unparseable. The IssRetido step below writes this
                                        // variable back, so such a file ends with "0,00" as the
                                        // retained amount whenever IssRetido is "1" or "2".
                                        try
                                        {
                                            vValISSRetido = Convert.ToDouble(relatorio["ns4:ValorIssRetido"].InnerText.Replace(".", ","));
                                            txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                        }
                                        catch { }

                                        ////ISS RETIDO ///////////////////
                                        string vIssRetido = " ";
                                        // vIssRetido starts as a single space, so an absent
                                        // IssRetido matches neither "1" nor "2" below.
                                        try
                                        {
                                            vIssRetido = Convert.ToString(relatorio["ns4:IssRetido"].InnerText);
                                        }
                                        catch { }

                                        try
                                        {
                                            // IssRetido "1" selects the first combo item and "2"
                                            // selects the second. Any other value leaves
                                            // combISSRetido with its previous selection and leaves
                                            // the retained box as the step above set it.
                                            if (vIssRetido == "1")
                                            {
                                                combISSRetido.SelectedIndex = 0;
                                                txtValorISSRetido.Text = vValISSRetido.ToString("n2");

                                            }
                                            else if (vIssRetido == "2")
                                            {
                                                combISSRetido.SelectedIndex = 1;
                                                txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                else
                                {
                                    // ns3 values follow the same required/optional split as the
                                    // ns4 block above. Only the rate is read differently.
                                    foreach (XmlNode relatorio in elemListValoresNFSE)
                                    {
                                        string vRetBaseCalculo = relatorio["ns3:ValorServicos"].InnerText;
                                        string vValorBaseCalculo = relatorio["ns3:BaseCalculo"].InnerText;
                                        string vTotalPagar = relatorio["ns3:ValorLiquidoNfse"].InnerText;

                                        txtTotalServico.Text = Convert.ToDouble(vRetBaseCalculo.Replace(".", ",")).ToString("n2");
                                        txtBaseCalculo.Text = Convert.ToDouble(vValorBaseCalculo.Replace(".", ",")).ToString("n2");
                                        txtValorLiquido.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");
                                        txtTotalPagar.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");

                                        //ALIQUOTA ISS
                                        double vencAliquotaISS = 0;
                                        try
                                        {
                                            // Unlike the other fields here, the rate is parsed
                                            // without the dot-to-comma step and then divided by
                                            // 100. For example, a value read as 500 is shown as
                                            // "5,00".
                                            vencAliquotaISS = Convert.ToDouble(relatorio["ns3:Aliquota"].InnerText) / 100;
                                            txtAliquotaISS.Text = vencAliquotaISS.ToString("n2").Replace(".", ",");
                                        }
                                        catch { }

                                        //DEDUCAO
                                        double vDeducao = 0;
                                        try
                                        {
                                            vDeducao = Convert.ToDouble(relatorio["ns3:ValorDeducoes"].InnerText.Replace(".", ","));
                                            txtDeducao.Text = vDeducao.ToString("n2");
                                        }
                                        catch { }


                                        //VALOR ISS
                                        double vencValorISS = 0;
                                        try
                                        {
                                            vencValorISS = Convert.ToDouble(relatorio["ns3:ValorIss"].InnerText.Replace(".", ","));
                                            txtValorISS.Text = vencValorISS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR PIS
                                        double vencValorPIS = 0;
                                        try
                                        {
                                            vencValorPIS = Convert.ToDouble(relatorio["ns3:ValorPis"].InnerText.Replace(".", ","));
                                            txtValorPIS.Text = vencValorPIS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR COFINS
                                        double vencValorCofins = 0;
                                        try
                                        {
                                            vencValorCofins = Convert.ToDouble(relatorio["ns3:ValorCofins"].InnerText.Replace(".", ","));
                                            txtValorCofins.Text = vencValorCofins.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR INSS
                                        double vencValorINSS = 0;
                                        try
                                        {
                                            vencValorINSS = Convert.ToDouble(relatorio["ns3:ValorInss"].InnerText.Replace(".", ","));
                                            txtValorINSS.Text = vencValorINSS.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR IRRF
                                        double vencValorIRRF = 0;
                                        try
                                        {
                                            vencValorIRRF = Convert.ToDouble(relatorio["ns3:ValorIr"].InnerText.Replace(".", ","));
                                            txtValorIRRF.Text = vencValorIRRF.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR CSLL
                                        double vencValorCSLL = 0;
                                        try
                                        {
                                            vencValorCSLL = Convert.ToDouble(relatorio["ns3:ValorCsll"].InnerText.Replace(".", ","));
                                            txtValorCSLL.Text = vencValorCSLL.ToString("n2");
                                        }
                                        catch { }

                                        //OUTRAS RETENCOES
                                        double vencValorOutrasRetencoes = 0;
                                        try
                                        {
                                            vencValorOutrasRetencoes = Convert.ToDouble(relatorio["ns3:OutrasRetencoes"].InnerText.Replace(".", ","));
                                            txtOutrasRetencoes.Text = vencValorOutrasRetencoes.ToString("n2");
                                        }
                                        catch { }

                                        //DESCONTO INCONDICIONADO
                                        double vencValDescIncond = 0;
                                        try
                                        {
                                            vencValDescIncond = Convert.ToDouble(relatorio["ns3:DescontoIncondicionado"].InnerText.Replace(".", ","));
                                            txtDescIncondicionado.Text = vencValDescIncond.ToString("n2");
                                        }
                                        catch { }

                                        //DESCONTO CONDICIONADO
                                        double vencValDescCond = 0;
                                        try
                                        {
                                            vencValDescCond = Convert.ToDouble(relatorio["ns3:DescontoCondicionado"].InnerText.Replace(".", ","));
                                            txtDescCondicionado.Text = vencValDescCond.ToString("n2");
                                        }
                                        catch { }

                                        //VALOR ISS RETIDO
                                        double vValISSRetido = 0;
                                        try
                                        {
                                            vValISSRetido = Convert.ToDouble(relatorio["ns3:ValorIssRetido"].InnerText.Replace(".", ","));
                                            txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                        }
                                        catch { }

                                        ////ISS RETIDO ///////////////////
                                        string vIssRetido = " ";
                                        try
                                        {
                                            vIssRetido = Convert.ToString(relatorio["ns3:IssRetido"].InnerText);
                                        }
                                        catch { }

                                        // This is the same mapping as the ns4 branch: "1" and "2"
                                        // select combo items 0 and 1, and the retained amount is
                                        // written back from vValISSRetido.
                                        try
                                        {
                                            if (vIssRetido == "1")
                                            {
                                                combISSRetido.SelectedIndex = 0;
                                                txtValorISSRetido.Text = vValISSRetido.ToString("n2");

                                            }
                                            else if (vIssRetido == "2")
                                            {
                                                combISSRetido.SelectedIndex = 1;
                                                txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the query returns no row. The user is told to register
                            // or link the provider before importing again.
                            MessageBox.Show("Fornecedor não cadastrado e/ou sem vínculo! Por favor, cadastre-o e/ou vincule-o e importe o arquivo XML novamente!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // The registration form type lives in padrao.dll and is created by
                            // reflection. The file is taken from the program's folder, not from the
                            // current directory (the file dialog may have left it at the XML's folder).
                            padrao.Ge_04_00 frm;

                            System.Reflection.Assembly padraoDLL = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "padrao.dll"));

                            // CreateInstance builds the form from its full type name before
                            // verifica_form is consulted. When verifica_form returns false, the
                            // instance is never shown.
                            frm = (padrao.Ge_04_00)padraoDLL.CreateInstance("padrao.Ge_04_00");

                            if (verifica_form("Ge_04_00"))
                            {
                                // The form becomes an MDI child of Mestre.Ge_00_00.mestre. Its
                                // save button is disabled and txtCgcCic is pre-filled with the
                                // provider digits read from the file.
                                frm.MdiParent = Mestre.Ge_00_00.mestre;
                                frm.tbrSalvarDados.Enabled = false;
                                frm.txtCgcCic.Text = lblCNPJCPFPrestador.Text;
                                frm.Show();
                                // txtCgcCic_Validating is invoked directly after Show with a fresh
                                // CancelEventArgs. Its handling of the pre-filled number therefore
                                // runs without the user leaving the field.
                                frm.txtCgcCic_Validating(frm.txtCgcCic, new CancelEventArgs());
                                frm.Focus();
                            }
                            // LimpaCampos runs whether or not the form was shown. The method then
                            // continues to CalcularImpostosTotais instead of returning.
                            LimpaCampos();
                        }
                    }
                    else if (elemList3.Count > 0)
                    {
                        // The NFES layout has no verification-code check and no empty-number
                        // check. Invoice data is read first, then the provider is looked up once
                        // for each PRESTADOR, then taxes are read from each impostos element.
                        XmlNodeList elemListNFe = doc.GetElementsByTagName("NOTA_FISCAL");
                        XmlNodeList elemListPrestador = doc.GetElementsByTagName("PRESTADOR");
                        XmlNodeList elemListDestinatario = doc.GetElementsByTagName("DESTINATARIO");
                        XmlNodeList elemListValores = doc.GetElementsByTagName("impostos");

                        // Children read outside a try here throw into the outer catch when absent:
                        // numero_nf, rps, data_emissao, valor_servico, valor_nf, descricao and
                        // id_codigo_servico. Only serie and deducao are guarded. Each NOTA_FISCAL
                        // overwrites the previous one.
                        foreach (XmlNode relatorio in elemListNFe)
                        {
                            txtNNFSe.Text = relatorio["numero_nf"].InnerText;
                            try
                            {
                                // The series goes through Convert.ToInt32, so "001" is shown as
                                // "1". An absent or non-numeric serie gives "0".
                                txtNSerie.Text = Convert.ToInt32(relatorio["serie"].InnerText).ToString();
                            }
                            catch
                            {
                                txtNSerie.Text = "0";
                            }

                            // rps and numero_nf are copied as written, without the dot removal
                            // that the prefixed layout applies.
                            txtNRPS.Text = relatorio["rps"].InnerText;
                            // The date is formatted as dd/MM/yyyy and assigned to Text. The other
                            // layouts assign a DateTime to Value instead.
                            dataEmissaoCompetencia.Text = Convert.ToDateTime(relatorio["data_emissao"].InnerText).ToString("dd/MM/yyyy");
                            // Only the "R$ " prefix is removed, with no dot-to-comma step. The
                            // amount is therefore parsed in the current culture's own format;
                            // under a comma-decimal culture, "R$ 1.500,00" becomes 1500 and is
                            // shown as "1.500,00".
                            txtTotalServico.Text = Convert.ToDouble(relatorio["valor_servico"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            txtValorLiquido.Text = Convert.ToDouble(relatorio["valor_nf"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            txtTotalPagar.Text = Convert.ToDouble(relatorio["valor_nf"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            txtDescricaoServico.Text = relatorio["descricao"].InnerText;
                            // The service code is copied as written. The other layouts strip dots
                            // from theirs.
                            txtCodigoServico.Text = relatorio["id_codigo_servico"].InnerText;

                            try
                            {
                                // deducao is the only guarded value in this loop. When it is
                                // absent or unparseable, txtDeducao keeps its earlier text.
                                txtDeducao.Text = Convert.ToDouble(relatorio["deducao"].InnerText.Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                        }

                        // The XML number is cleaned of dots, dashes and slashes before the query.
                        // Unlike the other layouts, the label is not filled from the file.
                        foreach (XmlNode relatorio in elemListPrestador)
                        {
                            string vCpfCnpj = relatorio["cnpj_cpf"].InnerText.Replace(".", "").Replace("-", "").Replace("/", "");

                            DataTable vdtFornecedores = new DataTable();
                            vdtFornecedores.Merge(ConsultaSQL.RetornaDataSet("SELECT d.record_id as idprestador, d.cgc_cic, d.nome, de.endereco, de.numero_imovel, de.cep, de.bairro, de.cidade, de.estado, de.complemento, dj.inscricao_municipal, ti.descricao as regime, ec.tipo_cadastro as vinculo FROM diversos_enderecos de, diversos d, empresa_clientes ec, diversos_juridica dj, tabelasitens ti WHERE d.record_id = ec.cliente_id AND de.empresa_id = d.record_id AND dj.empresa_id = d.record_id AND ti.item = dj.tipo_empresa AND ti.tabela_id = 9 AND ec.empresa_id = " + Empresa + " AND d.cgc_cic = '" + vCpfCnpj.Replace("'", "''") + "'").Tables[0], true);

                            // The invoice fields were already filled by the loop above. A provider
                            // found with vinculo "7" or "0" therefore leaves those fields on the
                            // form, with no provider data and no message.
                            if (vdtFornecedores.Rows.Count > 0)
                            {
                                if (Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "7" && Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "0")
                                {
                                    lblCNPJCPFPrestador.Tag = vdtFornecedores.Rows[0]["idprestador"].ToString();
                                    // Here the number label is taken from the row's cgc_cic, so it
                                    // shows the value as stored in the database.
                                    lblCNPJCPFPrestador.Text = vdtFornecedores.Rows[0]["cgc_cic"].ToString();
                                    lblRazaoSocialPrestador.Text = vdtFornecedores.Rows[0]["nome"].ToString();
                                    lblCEPPrestador.Text = vdtFornecedores.Rows[0]["cep"].ToString();
                                    lblEnderecoPrestador.Text = vdtFornecedores.Rows[0]["endereco"].ToString();
                                    lblNImovelPrestador.Text = vdtFornecedores.Rows[0]["numero_imovel"].ToString();
                                    lblComplementoPrestador.Text = vdtFornecedores.Rows[0]["complemento"].ToString();
                                    lblBairroPrestador.Text = vdtFornecedores.Rows[0]["bairro"].ToString();
                                    lblUFPrestador.Text = vdtFornecedores.Rows[0]["estado"].ToString();
                                    lblCidadePrestador.Text = vdtFornecedores.Rows[0]["cidade"].ToString();
                                }
                            }
                            else
                            {
                                // The registration flow is the same as in the prefixed layout,
                                // pre-filled with the cleaned XML number. After the LimpaCampos
                                // below, the impostos loop still runs and fills the tax boxes
                                // again.
                                MessageBox.Show("Fornecedor não cadastrado e/ou sem vínculo! Por favor, cadastre-o e/ou vincule-o e importe o arquivo XML novamente!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                padrao.Ge_04_00 frm;

                                System.Reflection.Assembly padraoDLL = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "padrao.dll"));

                                frm = (padrao.Ge_04_00)padraoDLL.CreateInstance("padrao.Ge_04_00");

                                if (verifica_form("Ge_04_00"))
                                {
                                    frm.MdiParent = Mestre.Ge_00_00.mestre;
                                    frm.tbrSalvarDados.Enabled = false;
                                    frm.txtCgcCic.Text = vCpfCnpj;
                                    frm.Show();
                                    frm.txtCgcCic_Validating(frm.txtCgcCic, new CancelEventArgs());
                                    frm.Focus();
                                }
                                LimpaCampos();
                            }
                        }

                        // Each tax value sits in its own try, so an absent or unparseable element
                        // leaves its box as it was. Rates and amounts alike have the "R$ " prefix
                        // removed and are parsed in the current culture.
                        foreach (XmlNode relatorio in elemListValores)
                        {

                            try
                            {
                                txtAliquotaISS.Text = Convert.ToDouble(relatorio["aliq_iss"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorISS.Text = Convert.ToDouble(relatorio["valor_iss"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorPIS.Text = Convert.ToDouble(relatorio["valor_pis"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorCofins.Text = Convert.ToDouble(relatorio["valor_cofins"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorINSS.Text = Convert.ToDouble(relatorio["valor_inss"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorIRRF.Text = Convert.ToDouble(relatorio["valor_irrf"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtValorCSLL.Text = Convert.ToDouble(relatorio["valor_csll"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                // Other retentions and both discounts are not read from this
                                // layout. These three boxes are always set from the constant "0",
                                // which "n2" writes as "0,00" under a comma-decimal culture.
                                txtOutrasRetencoes.Text = Convert.ToDouble("0".Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtDescIncondicionado.Text = Convert.ToDouble("0".ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                txtDescCondicionado.Text = Convert.ToDouble("0".ToString().Replace("R$ ", "")).ToString("n2");
                            }
                            catch { }

                            try
                            {
                                // iss_retido "S" copies valor_iss into the retained amount and
                                // sets the combo text to "SIM". Any other value sets "NÃO" and
                                // leaves the retained box as it was. An absent iss_retido throws
                                // inside the try and changes neither control.
                                if (relatorio["iss_retido"].InnerText == "S")
                                {
                                    txtValorISSRetido.Text = Convert.ToDouble(relatorio["valor_iss"].InnerText.ToString().Replace("R$ ", "")).ToString("n2");
                                    // The combo is set through Text, not SelectedIndex, so it
                                    // relies on the combo holding the items "SIM" and "NÃO".
                                    combISSRetido.Text = "SIM";
                                }
                                else
                                {
                                    combISSRetido.Text = "NÃO";
                                }
                            }
                            catch { }

                        }


                    }
                    else
                    {
                        // In the unprefixed layout every tag is matched by its bare name anywhere
                        // in the document. A Valores, Serie or Servico element in any part of the
                        // file is therefore picked up.
                        XmlNodeList elemListVerificacaoCodigo = doc.GetElementsByTagName("CodigoVerificacao");
                        XmlNodeList elemListPrestador = doc.GetElementsByTagName("IdentificacaoPrestador");//Prestador CpfCnpj
                        XmlNodeList elemListNFe = doc.GetElementsByTagName("InfNfse");//Nfse Numero + DataEmissao
                        XmlNodeList elemListNRPS = doc.GetElementsByTagName("Rps");//Rps Numero
                        XmlNodeList elemListNSerie = doc.GetElementsByTagName("Serie");//Serie
                        XmlNodeList elemListServicos = doc.GetElementsByTagName("Servico");//Servico ItemListaServico, Discriminacao, CodigoMunicipio;
                        XmlNodeList elemListValores = doc.GetElementsByTagName("Valores");//Valores
                        XmlNodeList elemListValoresISS = doc.GetElementsByTagName("ValoresNfse");//Valores ISS
                        XmlNodeList elemListValoresISSRet = doc.GetElementsByTagName("ValorIssRetido");
                        XmlNodeList elemListPrestador2 = doc.GetElementsByTagName("Prestador");
                        XmlNodeList elemListNRPS2 = doc.GetElementsByTagName("IdentificacaoRps");

                        // As in the prefixed branch, a file with no CodigoVerificacao element is
                        // refused before any field is filled.
                        if (elemListVerificacaoCodigo.Count <= 0)
                        {
                            MessageBox.Show("Arquivo não protocolado pela prefeitura do seu município!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            LimpaCampos();
                            btnImportaXml_Click(new object(), new EventArgs());
                            return;
                        }

                        // CpfCnpj's InnerText joins the text of everything inside it, so a nested
                        // Cnpj or Cpf element yields its digits. The last IdentificacaoPrestador
                        // wins. A block without a CpfCnpj child throws into the outer catch.
                        string CpfCnpjPrestador = "";

                        foreach (XmlNode relatorio in elemListPrestador)
                        {
                            CpfCnpjPrestador = relatorio["CpfCnpj"].InnerText;
                        }

                        String CpfCnpjPrestador2 = "";
                        String CpfPrestador = "";

                        // Here the number is the first text under Prestador (its Cnpj or Cpf, inside
                        // CpfCnpj or not), without the InscricaoMunicipal that follows it: 14
                        // characters are taken as a CNPJ, and a CPF leaves only its 11.
                        foreach (XmlNode relatorio in elemListPrestador2)
                        {
                            string numeroPrestador = relatorio.SelectSingleNode("descendant::text()")?.Value ?? "";
                            // For example, a first text of "11222333000144" gives a 14-character
                            // value and the 11-character prefix "11222333000". A text of 11
                            // characters gives an empty 14-character value and the full 11. A
                            // 9-character text gives two empty strings.
                            CpfCnpjPrestador2 = numeroPrestador.Length >= 14 ? numeroPrestador.Substring(0, 14) : "";
                            CpfPrestador = numeroPrestador.Length >= 11 ? numeroPrestador.Substring(0, 11) : "";
                        }

                        // Precedence is the CpfCnpj text first, then the 14-character text, then
                        // the 11-character one. A CNPJ found only under Prestador is therefore not
                        // cut down to 11 digits.
                        if (string.IsNullOrEmpty(CpfCnpjPrestador) && string.IsNullOrEmpty(CpfCnpjPrestador2) && string.IsNullOrEmpty(CpfPrestador))
                        {
                            lblCNPJCPFPrestador.Text = "";

                        }
                        else if (!string.IsNullOrEmpty(CpfCnpjPrestador))
                        {
                            lblCNPJCPFPrestador.Text = CpfCnpjPrestador.Replace(".", "").Replace("/", "").Replace("-", "");

                        }
                        else if (!string.IsNullOrEmpty(CpfCnpjPrestador2))
                        {
                            lblCNPJCPFPrestador.Text = CpfCnpjPrestador2.Replace(".", "").Replace("/", "").Replace("-", "");

                        }
                        else if (!string.IsNullOrEmpty(CpfPrestador))
                        {
                            lblCNPJCPFPrestador.Text = CpfPrestador.Replace(".", "").Replace("/", "").Replace("-", "");

                        }

                        // An empty label means none of the three sources gave a number, so the
                        // file is refused.
                        if (string.IsNullOrEmpty(lblCNPJCPFPrestador.Text))
                        {
                            MessageBox.Show("Você está tentando importar um arquivo XML que não corresponde à NFS-e!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            LimpaCampos();
                            btnImportaXml_Click(new object(), new EventArgs());
                            return;
                        }

                        //Puxa o nome
                        DataTable vdtFornecedores = new DataTable();
                        vdtFornecedores.Merge(ConsultaSQL.RetornaDataSet("SELECT d.record_id as idprestador, d.cgc_cic, d.nome, de.endereco, de.numero_imovel, de.cep, de.bairro, de.cidade, de.estado, de.complemento, dj.inscricao_municipal, ti.descricao as regime, ec.tipo_cadastro as vinculo FROM diversos_enderecos de, diversos d, empresa_clientes ec, diversos_juridica dj, tabelasitens ti WHERE d.record_id = ec.cliente_id AND de.empresa_id = d.record_id AND dj.empresa_id = d.record_id AND ti.item = dj.tipo_empresa AND ti.tabela_id = 9 AND ec.empresa_id = " + Empresa + " AND d.cgc_cic = '" + lblCNPJCPFPrestador.Text.Replace("'", "''") + "'").Tables[0], true);

                        if (vdtFornecedores.Rows.Count > 0)
                        {

                            // As in the prefixed branch, vinculo "7" or "0" skips all reading
                            // below without a message and falls through to CalcularImpostosTotais.
                            if (Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "7" && Convert.ToString(vdtFornecedores.Rows[0]["vinculo"]) != "0")
                            {
                                lblCNPJCPFPrestador.Tag = vdtFornecedores.Rows[0]["idprestador"].ToString();
                                lblRazaoSocialPrestador.Text = vdtFornecedores.Rows[0]["nome"].ToString();
                                lblCEPPrestador.Text = vdtFornecedores.Rows[0]["cep"].ToString();
                                lblEnderecoPrestador.Text = vdtFornecedores.Rows[0]["endereco"].ToString();
                                lblNImovelPrestador.Text = vdtFornecedores.Rows[0]["numero_imovel"].ToString();
                                lblComplementoPrestador.Text = vdtFornecedores.Rows[0]["complemento"].ToString();
                                lblBairroPrestador.Text = vdtFornecedores.Rows[0]["bairro"].ToString();
                                lblUFPrestador.Text = vdtFornecedores.Rows[0]["estado"].ToString();
                                lblCidadePrestador.Text = vdtFornecedores.Rows[0]["cidade"].ToString();

                                //Puxa 1 das 3 notas (já que tem o RPS), de várias vezes que tem um arquivo (só vai puxar a NF que tiver primeiro)
                                foreach (XmlNode relatorio in elemListNFe)
                                {
                                    var vNumeroNota = relatorio["Numero"].InnerText;
                                    var vDataNota = relatorio["DataEmissao"].InnerText;
                                    string[] vData = vDataNota.ToString().Split('T');

                                    try
                                    {
                                        txtNNFSe.Text = vNumeroNota;
                                    }
                                    catch
                                    {
                                        txtNNFSe.Text = "0";
                                    }
                                    try
                                    {
                                        dataEmissaoCompetencia.Value = Convert.ToDateTime(vData[0]);
                                    }
                                    catch { }

                                }

                                // A non-empty Rps element gives its InnerText, which is the joined
                                // text of all its descendants. An empty or absent one copies the
                                // NFS-e number. The IdentificacaoRps pass below runs later and,
                                // when present, overwrites this with its Numero child.
                                if (elemListNRPS.Count > 0)
                                {
                                    foreach (XmlNode relatorio in elemListNRPS)
                                    {
                                        if (string.IsNullOrEmpty(relatorio.InnerText))
                                        {
                                            txtNRPS.Text = txtNNFSe.Text;
                                        }
                                        else
                                        {
                                            txtNRPS.Text = relatorio.InnerText;
                                        }
                                    }
                                }
                                else
                                {
                                    txtNRPS.Text = txtNNFSe.Text;
                                }

                                // A non-empty IdentificacaoRps without a Numero child throws into
                                // the outer catch here and ends the import.
                                if (elemListNRPS2.Count > 0)
                                {
                                    foreach (XmlNode relatorio in elemListNRPS2)
                                    {

                                        if (string.IsNullOrEmpty(relatorio.InnerText))
                                        {
                                            txtNRPS.Text = txtNNFSe.Text;
                                        }
                                        else
                                        {

                                            txtNRPS.Text = relatorio["Numero"].InnerXml;
                                        }

                                    }

                                }
                                string vNSerie = "";

                                // Serie is matched anywhere in the document and the last one wins.
                                // An empty element, or none at all, gives "0".
                                if (elemListNSerie.Count > 0)
                                {
                                    foreach (XmlNode relatorio in elemListNSerie)
                                    {
                                        if (string.IsNullOrEmpty(relatorio.InnerText))
                                        {
                                            txtNSerie.Text = "0";
                                        }
                                        else
                                        {
                                            vNSerie = relatorio.InnerText;
                                            txtNSerie.Text = vNSerie;
                                        }
                                    }
                                }
                                else
                                {
                                    txtNSerie.Text = "0";
                                }

                                string vCodMunicipio = "";

                                // A missing ItemListaServico, Discriminacao or CodigoMunicipio
                                // throws into the outer catch. CodigoTributacaoMunicipio is not
                                // read in this layout, so txtCodigoAtividade is not set here.
                                foreach (XmlNode relatorio in elemListServicos)
                                {
                                    string vItemLista = relatorio["ItemListaServico"].InnerText;

                                    string vDiscriminacaoServico = relatorio["Discriminacao"].InnerText;
                                    vCodMunicipio = relatorio["CodigoMunicipio"].InnerText;

                                    // Dots are removed from the list item as in the prefixed
                                    // branch; for example, "7.02" becomes "702".
                                    txtCodigoServico.Text = vItemLista.Replace(".", "");
                                    txtDescricaoServico.Text = vDiscriminacaoServico;
                                }

                                DataTable vdtCodMunicipio = new DataTable();
                                // The municipality lookup is the same as in the prefixed branch.
                                // An unmatched or empty code leaves UF and city as they were.
                                vdtCodMunicipio.Merge(ConsultaSQL.RetornaDataSet("SELECT uf, nome_cidade FROM estados INNER JOIN cidades ON estados.record_id = cidades.estado_id AND pais_id = 31 AND codigo_municipio = '" + vCodMunicipio.Replace("'", "''") + "'").Tables[0], true);

                                if (vdtCodMunicipio.Rows.Count > 0)
                                {
                                    combUF.Text = vdtCodMunicipio.Rows[0]["uf"].ToString();

                                    InsereCidade(vdtCodMunicipio.Rows[0]["nome_cidade"].ToString());
                                    combCidade.Text = vdtCodMunicipio.Rows[0]["nome_cidade"].ToString();
                                }

                                //Valores


                                foreach (XmlNode relatorio in elemListValoresISS)
                                {

                                    // Base and net values come from ValoresNfse, and ValorServicos
                                    // comes from Valores below. All three are required; a missing
                                    // one ends the import in the outer catch.
                                    string vValorBaseCalculo = relatorio["BaseCalculo"].InnerXml;
                                    string vTotalPagar = relatorio["ValorLiquidoNfse"].InnerXml;


                                    txtBaseCalculo.Text = Convert.ToDouble(vValorBaseCalculo.Replace(".", ",")).ToString("n2");
                                    txtValorLiquido.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");
                                    txtTotalPagar.Text = Convert.ToDouble(vTotalPagar.Replace(".", ",")).ToString("n2");

                                }

                                // The outer loop visits each Valores element, and inside it each
                                // tax block walks the whole Valores list again, so with a single
                                // Valores element every step runs once. In each block an empty
                                // element gives "0,00". A missing element throws inside that
                                // block's try and leaves its box as it was.
                                foreach (XmlNode relatorio in elemListValores)
                                {
                                    string vRetBaseCalculo = relatorio["ValorServicos"].InnerXml;

                                    txtTotalServico.Text = Convert.ToDouble(vRetBaseCalculo.Replace(".", ",")).ToString("n2");


                                    //ALIQUOTA ISS
                                    double vencAliquotaISS = 0;
                                    try
                                    {
                                        // After the dot-to-comma step, the rate is shown as
                                        // written; for example, "2.5" shows "2,50".
                                        vencAliquotaISS = Convert.ToDouble(relatorio["Aliquota"].InnerText.Replace(".", ","));

                                        txtAliquotaISS.Text = vencAliquotaISS.ToString("n2");
                                    }
                                    catch { }

                                    //DEDUCAO
                                    double vDeducao = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {

                                            foreach (XmlNode deducao in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(deducao["ValorDeducoes"].InnerText))
                                                {
                                                    txtDeducao.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vDeducao = Convert.ToDouble(deducao["ValorDeducoes"].InnerText.Replace(".", ","));
                                                    txtDeducao.Text = vDeducao.ToString("n2");
                                                }

                                            }

                                        }
                                        else
                                        {
                                            txtDeducao.Text = "0,00";
                                        }
                                    }
                                    catch { }


                                    //VALOR ISS
                                    double vencValorISS = 0;

                                    try
                                    {

                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode relatorio1 in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(relatorio1["ValorIss"].InnerText))
                                                {
                                                    txtValorISS.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorISS = Convert.ToDouble(relatorio["ValorIss"].InnerText.Replace(".", ","));
                                                    txtValorISS.Text = vencValorISS.ToString("n2");
                                                }
                                            }

                                        }
                                        else
                                        {
                                            txtValorISS.Text = "0,00";
                                        }
                                    }
                                    catch { }

                                    //VALOR PIS
                                    double vencValorPIS = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valPis in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valPis["ValorPis"].InnerText))
                                                {
                                                    txtValorPIS.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorPIS = Convert.ToDouble(relatorio["ValorPis"].InnerText.Replace(".", ","));
                                                    txtValorPIS.Text = vencValorPIS.ToString("n2");
                                                }
                                            }

                                        }
                                        else
                                        {
                                            txtValorPIS.Text = "0,00";
                                        }


                                    }
                                    catch { }

                                    //VALOR COFINS
                                    double vencValorCofins = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valCofins in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valCofins["ValorCofins"].InnerText))
                                                {
                                                    txtValorCofins.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorCofins = Convert.ToDouble(relatorio["ValorCofins"].InnerText.Replace(".", ","));
                                                    txtValorCofins.Text = vencValorCofins.ToString("n2");
                                                }
                                            }

                                        }
                                        else
                                        {
                                            txtValorCofins.Text = "0,00";
                                        }


                                    }
                                    catch { }
                                    //VALOR INSS
                                    double vencValorINSS = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valInss in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valInss["ValorInss"].InnerText))
                                                {
                                                    txtValorINSS.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorINSS = Convert.ToDouble(relatorio["ValorInss"].InnerText.Replace(".", ","));
                                                    txtValorINSS.Text = vencValorINSS.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtValorINSS.Text = "0,00";
                                        }
                                    }
                                    catch { }
                                    //VALOR IRRF
                                    double vencValorIRRF = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valIrrf in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valIrrf["ValorIr"].InnerText))
                                                {
                                                    txtValorIRRF.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorIRRF = Convert.ToDouble(relatorio["ValorIr"].InnerText.Replace(".", ","));
                                                    txtValorIRRF.Text = vencValorIRRF.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtValorIRRF.Text = "0,00";
                                        }
                                    }
                                    catch { }
                                    //VALOR CSLL
                                    double vencValorCSLL = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valCsll in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valCsll["ValorCsll"].InnerText))
                                                {
                                                    txtValorCSLL.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorCSLL = Convert.ToDouble(relatorio["ValorCsll"].InnerText.Replace(".", ","));
                                                    txtValorCSLL.Text = vencValorCSLL.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtValorCSLL.Text = "0,00";
                                        }
                                    }
                                    catch { }

                                    //OUTRAS RETENCOES
                                    double vencValorOutrasRetencoes = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valOutrasRet in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valOutrasRet["OutrasRetencoes"].InnerText))
                                                {
                                                    txtOutrasRetencoes.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValorOutrasRetencoes = Convert.ToDouble(relatorio["OutrasRetencoes"].InnerText.Replace(".", ","));
                                                    txtOutrasRetencoes.Text = vencValorOutrasRetencoes.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtOutrasRetencoes.Text = "0,00";
                                        }
                                    }
                                    catch { }
                                    //DESCONTO INCONDICIONADO
                                    double vencValDescIncond = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valDescIn in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valDescIn["DescontoIncondicionado"].InnerText))
                                                {
                                                    txtDescIncondicionado.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValDescIncond = Convert.ToDouble(relatorio["DescontoIncondicionado"].InnerText.Replace(".", ","));
                                                    txtDescIncondicionado.Text = vencValDescIncond.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtDescIncondicionado.Text = "0,00";
                                        }
                                    }
                                    catch { }
                                    //DESCONTO CONDICIONADO
                                    double vencValDescCond = 0;
                                    try
                                    {
                                        if (elemListValores.Count > 0)
                                        {
                                            foreach (XmlNode valDescCon in elemListValores)
                                            {
                                                if (string.IsNullOrEmpty(valDescCon["DescontoCondicionado"].InnerText))
                                                {
                                                    txtDescCondicionado.Text = "0,00";

                                                }
                                                else
                                                {
                                                    vencValDescCond = Convert.ToDouble(relatorio["DescontoCondicionado"].InnerText.Replace(".", ","));
                                                    txtDescCondicionado.Text = vencValDescCond.ToString("n2");
                                                }
                                            }


                                        }
                                        else
                                        {
                                            txtDescCondicionado.Text = "0,00";
                                        }
                                    }
                                    catch { }

                                    //VALOR ISS RETIDO
                                    double vValISSRetido = 0;
                                    // Retained ISS is read from each Servico element, not from
                                    // Valores. When the document has no ValorIssRetido anywhere,
                                    // the box is set to "0,00". Otherwise the Servico's own
                                    // ValorIssRetido child is read; a Servico without that child
                                    // throws inside this try, which also skips the IssRetido step
                                    // for it.
                                    try
                                    {
                                        if (elemListServicos.Count > 0)
                                        {
                                            foreach (XmlNode valISSRet in elemListServicos)
                                            {
                                                if (elemListValoresISSRet.Count > 0)
                                                {
                                                    if (string.IsNullOrEmpty(valISSRet["ValorIssRetido"].InnerText))
                                                    {
                                                        txtValorISSRetido.Text = "0,00";

                                                    }
                                                    else
                                                    {
                                                        vValISSRetido = Convert.ToDouble(valISSRet["ValorIssRetido"].InnerText.Replace(".", ","));
                                                        txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                                    }
                                                }
                                                else
                                                {
                                                    txtValorISSRetido.Text = "0,00";
                                                }
                                                ////ISS RETIDO ///////////////////
                                                string vIssRetido = " ";

                                                // A missing IssRetido child throws here, leaving
                                                // combISSRetido unchanged and the retained box as
                                                // the step above set it.
                                                vIssRetido = Convert.ToString(valISSRet["IssRetido"].InnerText);

                                                // For "1", a zero retained amount falls back to
                                                // the ISS value when that is above zero. For
                                                // example, an empty ValorIssRetido with ValorIss
                                                // "75.00" shows "75,00". Other IssRetido values
                                                // leave the combo unchanged.
                                                if (vIssRetido == "1" && txtValorISSRetido.Text == "0,00")
                                                {
                                                    combISSRetido.SelectedIndex = 0;
                                                    if (vencValorISS > 0)
                                                    {
                                                        txtValorISSRetido.Text = vencValorISS.ToString("n2");
                                                    }
                                                    else
                                                    {
                                                        txtValorISSRetido.Text = "0,00";
                                                    }


                                                }
                                                else if (vIssRetido == "1" && txtValorISSRetido.Text != "0,00")
                                                {
                                                    combISSRetido.SelectedIndex = 0;
                                                    txtValorISSRetido.Text = vValISSRetido.ToString("n2");

                                                }
                                                else if (vIssRetido == "2" && txtValorISSRetido.Text != "0,00")
                                                {
                                                    // IssRetido "2" selects the second combo item and
                                                    // keeps any non-zero retained amount.
                                                    combISSRetido.SelectedIndex = 1;
                                                    txtValorISSRetido.Text = vValISSRetido.ToString("n2");
                                                }
                                                else if (vIssRetido == "2" && txtValorISSRetido.Text == "0,00")
                                                {
                                                    // With "2" and a zero amount, only the selection
                                                    // changes. Unlike "1", this case has no fallback to
                                                    // the ISS value.
                                                    combISSRetido.SelectedIndex = 1;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // With no Servico element at all, the retained box is
                                            // "0,00" and the combo is not touched.
                                            txtValorISSRetido.Text = "0,00";
                                        }


                                    }
                                    catch { }


                                }
                            }
                        }
                        else
                        {
                            // Reached when the provider query returns no row. The number shown in
                            // the registration form is the one taken from the file.
                            MessageBox.Show("Fornecedor não cadastrado e/ou sem vínculo! Por favor, cadastre-o e/ou vincule-o e importe o arquivo XML novamente!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            padrao.Ge_04_00 frm;

                            // Same registration flow as in the prefixed layout: padrao.dll is
                            // loaded from the program's folder and the form is only shown when
                            // verifica_form allows it.
                            System.Reflection.Assembly padraoDLL = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "padrao.dll"));

                            frm = (padrao.Ge_04_00)padraoDLL.CreateInstance("padrao.Ge_04_00");

                            if (verifica_form("Ge_04_00"))
                            {
                                frm.MdiParent = Mestre.Ge_00_00.mestre;
                                frm.tbrSalvarDados.Enabled = false;
                                frm.txtCgcCic.Text = lblCNPJCPFPrestador.Text;
                                frm.Show();
                                frm.txtCgcCic_Validating(frm.txtCgcCic, new CancelEventArgs());
                                frm.Focus();
                            }
                            // As in the other branches, LimpaCampos runs here and the method falls
                            // through to CalcularImpostosTotais instead of returning.
                            LimpaCampos();
                        }
                    }
                    // Posting lines and base from the values read: combISSRetido may not change to do it.
                    CalcularImpostosTotais();
                }
                catch (Exception ex)
                {
                    // Only the exception's Message is shown, with no caption or icon.
                    // CalcularImpostosTotais is skipped, and fields filled before the failure
                    // remain on the form.
                    MessageBox.Show("Erro ao carregar o arquivo XML!" + ex.Message);

                }


            }

            // btnSalvarNFSe is enabled alike after a cancelled dialog, a completed import, an
            // unregistered provider and a caught exception. Only the early returns on refused
            // files skip this line.
            btnSalvarNFSe.Enabled = true;

        }
    }
}
