/*
 * Loads one service invoice into this form, found by order number, DPS number or NFS-e number, and
 * sets the screen up either to show a stored document or to build a new one. It reads the
 * cash-movement rows into dtPedido first and uses the first row to set the toolbar, tabs and
 * shared flags such as nota_cancelada, possui_nota and limpando_dados. It then runs the loader
 * methods, and when dtRPS has rows it fills the controls from the XMLGerado text and from that
 * row. After that it deals with an order that is still open, loads the cost centres and rebuilds
 * dtFinanceiro. Every failure goes to one catch that resets the form, and an exception with an
 * empty message stops the load without a message box.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using Meus_Controles;
using Meus_Controles.Validacao;
using Mestre;
using Newtonsoft.Json;
using Npgsql;
using padrao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// tipo picks the search box and the key column: 0 reads txtPesqPedido and filters on
        /// p.pedido, 1 reads txtPesqDPS and filters on n.nota, and 2 reads txtPesqNFs and filters
        /// on n.numero. Any other value skips validation and leaves the filter string empty.
        /// </summary>
        public void CarregarNFSe(int tipo)
        {           
            // Every throw in this block, including the validation throws below, lands in the
            // generic catch, which calls Novo and reports the message only if it is non-empty.
            // Throwing an exception with an empty message therefore cancels the load silently.
            try
            {
                bool gerar_discriminacao = false;
                // rps_fechado starts as true. It changes only when a stored document row is found,
                // where it becomes the opposite of nota_estornada.
                rps_fechado = true;
                bool erro_retorno = false;

                if (tipo == 0)
                {
                    // Validation happens before Novo runs, so a rejected search leaves the form as
                    // it was until the catch resets it.
                    if (string.IsNullOrEmpty(txtPesqPedido.Text.Trim())) throw new Exception("Digite o número do pedido!");
                    // A literal "0" is cleared from the box before the throw, so the user starts
                    // over with an empty field. Values such as "00" pass this test and are
                    // rejected by the numeric check below.
                    if(txtPesqPedido.Text.Trim() == "0")
                    {
                        txtPesqPedido.Clear();
                        throw new Exception("O número do pedido não pode ser zero!");
                    }
                    // Convert.ToInt32 throws FormatException for text that is not a number, such
                    // as "12a", and that exception reaches the catch with its own message.
                    // Negative values such as "-5" parse and get the explicit message instead.
                    if (Convert.ToInt32(txtPesqPedido.Text.Trim()) <= 0) throw new Exception("Número do pedido inválido!");

                }
                else if(tipo == 1)
                {
                    if (string.IsNullOrEmpty(txtPesqDPS.Text.Trim())) throw new Exception("Digite o número do DPS!");
                    if (txtPesqDPS.Text.Trim() == "0")
                    {
                        txtPesqDPS.Clear();
                        // The empty message makes this zero case silent: the box is cleared and
                        // the form is reset with no dialog.
                        throw new Exception("");
                    }
                    if (Convert.ToInt32(txtPesqDPS.Text.Trim()) <= 0) throw new Exception("Número do DPS inválido!");
                }
                else if (tipo == 2)
                {                
                    if (string.IsNullOrEmpty(txtPesqNFs.Text.Trim())) throw new Exception("Digite o número da Nota!");
                    if (txtPesqNFs.Text.Trim() == "0")
                    {
                        txtPesqNFs.Clear();
                        throw new Exception("");
                    }                  
                    if (Convert.ToInt32(txtPesqNFs.Text.Trim()) <= 0) throw new Exception("Número da Nota inválida!");                
                }

                string str = "";
                // The search text is appended directly to the WHERE clause. For example, tipo 1
                // with txtPesqDPS "37" produces " n.nota = 37".
                if (tipo == 0) str = " p.pedido = " + txtPesqPedido.Text; else if (tipo == 1) str = " n.nota = " + txtPesqDPS.Text; else if (tipo == 2) str = " n.numero = " + txtPesqNFs.Text;

                // Novo runs here after validation, and again in the catch, so both a successful
                // load and a failed load start from the state it leaves.
                Novo();

                // This first query ties movements to their order. The LEFT JOINs keep movement
                // rows that have no nota or contas row, and those rows come back with nulls in the
                // note and account columns. ORDER BY parcela makes row 0 the first installment,
                // which is the row that decides the screen state below. Merge with
                // MissingSchemaAction.Add adds any column dtPedido does not yet have.
                dtPedido.Merge(ConsultaSQL.RetornaDataSet(
              "SELECT p.record_id, cx.record_id as id_caixa_movimento, p.cliente_id, cx.tipo, cx.vencimento, cx.pedido, cx.parcela,cx.valor, cx.diversos_id, cx.nota, cx.data,cx.modelo_nota, p.record_id as id_pedido, " + 
              " p.emissao, p.situacao as situacao_pedido, p.caixa, cx.caixa_id AS id_caixa, n.recibo_nfe AS rps_substituto, " +  
              "   ec.cfo, ec.transportadora_id, ec.observacao, p.plano_pagamento_id, tb.descricao as tipo_string, p.caixa, n.transportadora as transportadora_id_nota, p.lancamento, n.status, cx.auxiliar, c.descricao AS nome_conta, n.numero, n.motivo_erro_retorno_nfe " +
              "  FROM caixa_movimento cx LEFT JOIN nota n on n.empresa_id = cx.empresa_id AND n.nota = cx.nota and n.modelo_nota = cx.modelo_nota LEFT JOIN contas c ON c.empresa_id = cx.empresa_id " +
              "   AND c.auxiliar = cx.auxiliar, " +
              " pedido p, empresa_clientes ec, tabelasitens tb " +
              " WHERE cx.pedido = p.pedido AND cx.empresa_id = p.empresa_id AND cx.uso = p.uso " +
              "   AND ec.empresa_id = p.empresa_id AND ec.cliente_id = p.cliente_id " +
              " AND tb.tabela_id = 25 AND tb.item = cx.tipo " +
              " AND cx.empresa_id = " + Empresa.ToString() + " AND " + str +
              " AND " +
              " cx.uso = 1 " +
              "and cx.modelo_nota not in(1,9,12,20,21,22) ORDER BY parcela  ").Tables[0], true, MissingSchemaAction.Add);

                // This fallback runs only for DPS or NFS-e searches that found no order-linked
                // rows. It reads movements through the nota table alone, fills id_pedido with 0
                // and caixa with false, and accepts only the model held in uso_nfse_nacional. A
                // search by order number (tipo 0) never reaches it.
                if (dtPedido.Rows.Count == 0 && tipo != 0)
                {
                    dtPedido.Merge(ConsultaSQL.RetornaDataSet(
                   "SELECT  cx.record_id as id_caixa_movimento, n.cliente_id, cx.tipo, cx.vencimento, cx.pedido, cx.parcela,cx.valor, cx.diversos_id, cx.nota, cx.data,cx.modelo_nota, cast(0 as bigint) as id_pedido, " +
                   " n.data_emissao, n.estornada as situacao_pedido, n.recibo_nfe AS rps_substituto, false as caixa,  " +
                   " cx.caixa_id AS id_caixa,  " +
                   "   ec.cfo, ec.transportadora_id, ec.observacao, " +
                   " tb.descricao as tipo_string, " +
                   " n.transportadora as transportadora_id_nota, " +
                   " n.status, cx.auxiliar, c.descricao AS nome_conta, n.numero, n.motivo_erro_retorno_nfe " +
                   "   FROM caixa_movimento cx LEFT JOIN nota n on n.empresa_id = cx.empresa_id AND n.nota = cx.nota and n.modelo_nota = cx.modelo_nota LEFT JOIN contas c ON c.empresa_id = cx.empresa_id " +
                   "   AND c.auxiliar = cx.auxiliar,  " +
                   " empresa_clientes ec, tabelasitens tb " +
                   "   WHERE cx.nota = n.nota " +
                   "   AND cx.empresa_id = n.empresa_id " +
                   "   AND cx.modelo_nota = cx.modelo_nota  " +
                   "  AND ec.empresa_id = n.empresa_id " +
                   "   AND ec.cliente_id = n.cliente_id  " +
                   "  AND tb.tabela_id = 25" +
                   "   AND tb.item = cx.tipo  " +
                   "  AND cx.empresa_id = " + Empresa.ToString() + "  AND  " + str + "  AND  cx.uso = 1  " +
                   "  AND cx.modelo_nota =   " + uso_nfse_nacional.ToString() + " ORDER BY parcela  ").Tables[0], true, MissingSchemaAction.Add);
                }
                // With no rows, the else branch at the end shows a tooltip on the search box and
                // aborts silently.
                if (dtPedido.Rows.Count > 0)
                {
                    erro_retorno = !string.IsNullOrEmpty(dtPedido.Rows[0]["motivo_erro_retorno_nfe"].ToString());
                   
                    if (dtPedido.Rows[0]["modelo_nota"].ToString() == "1" || dtPedido.Rows[0]["modelo_nota"].ToString() == "9") throw new Exception("Esse pedido não pode ser importado ou carregado pois já possui uma nota de venda vinculada a ele!");

                    // status is DBNull when the LEFT JOIN found no nota row. That case goes to the
                    // else branch and enables both Save and Send.
                    if (dtPedido.Rows[0]["status"] != DBNull.Value)
                    {
                        // A false status marks the note as cancelled. Both send buttons are
                        // disabled and the DANFS-e and XML tabs are removed before anything else
                        // is loaded.
                        if (!Convert.ToBoolean(dtPedido.Rows[0]["status"]))
                        {
                            tbrEnviarNFSe.Enabled = false;
                            tbrSalvarNFSe.Enabled = false;
                            nota_cancelada = true;
                            nota_fechada = true;
                            tabMae.TabPages.Remove(tabDanfe);
                            tabMae.TabPages.Remove(tabXML);
                        }
                        else
                        {
                            // This tests the access key box as it stands at this point. The box is
                            // filled from dtRPS only later in this method, so it reflects whatever
                            // Novo left.
                            if (string.IsNullOrEmpty(txtChaveAcesso.Text))
                            {
                                // When situacao_pedido is true, Save and Send are enabled and
                                // Reverse is disabled. When it is false, Send and Reverse are
                                // enabled and Save is disabled.
                                if (Convert.ToBoolean(dtPedido.Rows[0]["situacao_pedido"]))
                                {
                                    tbrEnviarNFSe.Enabled = true;
                                    tbrSalvarNFSe.Enabled = true;
                                    tbrEstornarNFSe.Enabled = false;
                                }
                                else
                                {
                                    tbrEnviarNFSe.Enabled = true;
                                    tbrSalvarNFSe.Enabled = false;
                                    tbrEstornarNFSe.Enabled = true;
                                }
                            }
                            else
                            {
                                tbrEnviarNFSe.Enabled = false;
                                tbrSalvarNFSe.Enabled = false;
                                tbrEstornarNFSe.Enabled = false;
                            }
                            nota_cancelada = false;
                        }

                    }
                    else
                    {
                        nota_cancelada = false;
                        tbrEnviarNFSe.Enabled = true;
                        tbrSalvarNFSe.Enabled = true;
                    }

                    // A positive nota column means a DPS already exists. Its number goes into both
                    // the display boxes and the search boxes, so a later navigation or reload
                    // searches from the loaded record.
                    if (Convert.ToInt32(dtPedido.Rows[0]["nota"]) > 0)
                    {
                        possui_nota = true;
                        txtDPS.Text = dtPedido.Rows[0]["nota"].ToString();
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtNFs.Text = dtPedido.Rows[0]["numero"].ToString();

                        txtPesqDPS.Text = dtPedido.Rows[0]["nota"].ToString();
                        txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        // numero_nfse receives the DPS number from the nota column, not the numero
                        // column shown in txtNFs.
                        numero_nfse = Convert.ToInt32(dtPedido.Rows[0]["nota"]);
                        if (tipo == 1) txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                    }
                    else
                    {
                        // Without a DPS, both the DPS box and the NFS-e box show "0". Only the
                        // order number is copied from the row.
                        possui_nota = false;
                        txtDPS.Text = "0";
                        txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtNFs.Text = "0";
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                    }

                    // tomador_id must be set before CarregarDadosTomador runs below.
                    // limpando_dados stays true while controls are filled and is set back to false
                    // at the very end, on both the success and the failure path.
                    tomador_id = Convert.ToInt32(dtPedido.Rows[0]["cliente_id"]);
                    limpando_dados = true;

                    if(possui_nota)
                    {
                        // The scheduler comes from the current synchronization context, so these
                        // loaders are scheduled on the UI thread rather than the thread pool and
                        // can touch controls. Parallel.Invoke returns only after every action has
                        // finished, so the code below sees dtServicos, dtRPS and XMLGerado as the
                        // loaders leave them.
                        Parallel.Invoke(new ParallelOptions() { TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext() },
                       () => CarregarServicosNota(),
                      () => CarregarDadosTomador(),
                     () => CarregarNFSeRPS(),
                      () => CarregarXML()
                      );
                    }
                    else
                    {
                        // A new document loads the services from the order instead of from a
                        // stored note. gerar_discriminacao makes GeraDiscriminacao and validation
                        // run after the financial setup further down.
                        Parallel.Invoke(new ParallelOptions() { TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext() },
                       () => CarregarServicosPedido(),
                      () => CarregarDadosTomador()
                      );
                        gerar_discriminacao = true;

                        for (int i = 0; i < dtServicos.Rows.Count; i++)
                        {
                            // Deleted or detached rows are skipped because reading their fields
                            // would throw.
                            if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                            {
                                // The operator comes from the dtEspProduto row with the same code
                                // and the 'Total Serviço' tax. When no such row exists, the
                                // operator defaults to "+".
                                DataRow[] dr = dtEspProduto.Select("codigo = '" + dtServicos.Rows[i]["codigo_servico"].ToString() + "' and imposto = 'Total Serviço'");
                                if (dr.Length != 0) dtServicos.Rows[i]["operador"] = dr[0]["operador"]; else dtServicos.Rows[i]["operador"] = "+";
                            }
                        }
                    }
                    // Rows in dtRPS decide the path: with rows, the form shows the stored
                    // document; without rows, the else branch computes taxes and discrimination
                    // from scratch.
                    if (dtRPS.Rows.Count > 0)
                    {
                        btnConsultarNFe.Enabled = true;

                        for (int i = 0; i < dtServicos.Rows.Count; i++)
                        {
                            if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                            {
                                // Stored services with an empty operator get "+", the same default
                                // a new document gets.
                                if (string.IsNullOrEmpty(dtServicos.Rows[i]["operador"].ToString())) dtServicos.Rows[i]["operador"] = "+";
                            }
                        }

                        DataSet dataSet = new DataSet();
                        // XMLGerado is parsed here. If it has no DPS element, root[0] is null and
                        // the next line throws outside any inner try, so the whole load ends in
                        // the catch and the form is reset.
                        XmlTextReader xmlreader = new XmlTextReader(new StringReader(XMLGerado.Trim()));

                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.Load(xmlreader);

                        // Setting InnerXml re-parses the document with the newline characters
                        // removed from the markup.
                        xmldoc.InnerXml = xmldoc.InnerXml.Replace("\n", "");

                        XmlNodeList root = xmldoc.GetElementsByTagName("DPS"); // fBuscar o documento
                        XmlElement child = (XmlElement)root[0];
                        XmlElement infDPS = (XmlElement)child.GetElementsByTagName("infDPS")[0];
                        XmlElement valoresNFSe = (XmlElement)infDPS.GetElementsByTagName("valores")[0];
                        XmlElement tribNfse = (XmlElement)valoresNFSe.GetElementsByTagName("trib")[0];

                        // A missing piscofins group throws, and the empty catch leaves those
                        // fields unchanged. The database values written further down fill them
                        // afterwards.
                        try
                        {
                            XmlElement tribMun = (XmlElement)tribNfse.GetElementsByTagName("tribNac")[0];

                            XmlElement piscofins = (XmlElement)tribMun.GetElementsByTagName("piscofins")[0];

                            // The CST is left-padded to two digits so it can match the first two
                            // characters of a combo item. For example, a CST of "1" becomes "01".
                            // The loops here do not break, so when several items match, the last
                            // one is selected.
                            string cstPisCofins = piscofins.GetElementsByTagName("CST")[0].InnerText.PadLeft(2, '0');
                            string tpRetPisCofins = piscofins.GetElementsByTagName("tpRetPisCofins")[0].InnerText;

                            for (int i = 0; i < cbCSTPISCOFINS.Items.Count; i++)
                            {
                                if (cbCSTPISCOFINS.Items[i].ToString().Substring(0, 2) == cstPisCofins)
                                {
                                    cbCSTPISCOFINS.SelectedIndex = i;
                                }
                            }

                            // The withholding type is compared with the first character of each
                            // item only.
                            for (int i = 0; i < cbPISCofinsRetido.Items.Count; i++)
                            {
                                if (cbPISCofinsRetido.Items[i].ToString().Substring(0, 1) == tpRetPisCofins)
                                {
                                    cbPISCofinsRetido.SelectedIndex = i;
                                }
                            }

                            txtBCPISCofins.Text = piscofins.GetElementsByTagName("vBCPisCofins")[0].InnerText;
                            txtAliquotaPIS.Text = piscofins.GetElementsByTagName("pAliqPis")[0].InnerText;
                            txtValorPIS.Text = piscofins.GetElementsByTagName("pAliqPis")[0].InnerText;
                            txtAliquotaCofins.Text = piscofins.GetElementsByTagName("pAliqCofins")[0].InnerText;
                            txtValorCofins.Text = piscofins.GetElementsByTagName("vCofins")[0].InnerText;
                            
                        }
                        catch (Exception)
                        {
                        }
                        
                        // The substitution group is optional. Without it, the motive combo keeps
                        // its current selection. A missing xMotivo is ignored on its own, so the
                        // motive code still applies.
                        try
                        {                          
                            XmlElement subst = (XmlElement)valoresNFSe.GetElementsByTagName("subst")[0];                         
                            string cmotivo = subst.GetElementsByTagName("cMotivo")[0].InnerText;
                            for (int i = 0; i < cbMotivoSubst.Items.Count; i++)
                            {
                                if (cbMotivoSubst.Items[i].ToString().Substring(0, 2) == cmotivo)
                                {
                                    cbMotivoSubst.SelectedIndex = i;
                                }
                            }

                            try
                            {
                                txtOutroMotivoSubst.Text = subst.GetElementsByTagName("xMotivo")[0].InnerText;
                            }
                            catch
                            {
                            }

                        }
                        catch { }
                      
                        try
                        {
                            // A missing tag makes [0] null, and the call on it throws, which
                            // resets the combo to index 0. A tag whose value matches no item
                            // leaves the selection unchanged.
                            string motivo = infDPS.GetElementsByTagName("cMotivoEmisTI")[0].InnerText;
                            for (int i = 0; i < cbMotvEmissao.Items.Count; i++)
                            {
                                if (cbMotvEmissao.Items[i].ToString().Substring(0, 1) == motivo)
                                {
                                    cbMotvEmissao.SelectedIndex = i;
                                }
                            }
                        }
                        catch
                        {
                            cbMotvEmissao.SelectedIndex = 0;
                        }

                        try
                        {
                            // A missing rejected-key tag clears the box, so a key from an earlier
                            // load is never shown.
                            txtChaveRejeitada.Text = infDPS.GetElementsByTagName("chNFSeRej")[0].InnerText;                           
                        }
                        catch
                        {
                            txtChaveRejeitada.Text = ""; 
                        }

                        try
                        {

                            // lsadppu is searched from the DPS element, not from infDPS. Category
                            // and object are each matched on the first character of an item, and
                            // each has its own try so that one failure does not block the other.
                            XmlElement locacao = (XmlElement)child.GetElementsByTagName("lsadppu")[0];                           

                            try
                            {
                                string cat = locacao.GetElementsByTagName("categ")[0].InnerText;
                                for (int l = 0; l < cbCategServico.Items.Count; l++)
                                {
                                    if (cbCategServico.Items[l].ToString().Substring(0, 1) == cat)
                                    {
                                        cbCategServico.SelectedIndex = l;
                                    }
                                }
                            }
                            catch { }
                                 
                            try
                            {
                                string objeto = locacao.GetElementsByTagName("objeto")[0].InnerText;
                                for (int l = 0; l < cbTipoObjetoServico.Items.Count; l++)
                                {
                                    if (cbTipoObjetoServico.Items[l].ToString().Substring(0, 1) == objeto)
                                    {
                                        cbTipoObjetoServico.SelectedIndex = l;
                                    }
                                }
                            }
                            catch { }

                         
                        }
                        catch { }

                        try
                        {
                            // Without a BM group, all three benefit boxes keep their current text.
                            // With the group, only the missing percentage or value falls back to
                            // "0,00".
                            XmlElement beneficio = (XmlElement)valoresNFSe.GetElementsByTagName("BM")[0];                           
                            txtIDBeneficio.Text = beneficio.GetElementsByTagName("nBM")[0].InnerText;
                            try
                            {
                                txtVDeducaoReducao.Text = beneficio.GetElementsByTagName("pRedBCBM")[0].InnerText;
                            }
                            catch { txtVDeducaoReducao.Text = "0,00"; }

                            try
                            {
                                txtVlrRedBenfMun.Text = beneficio.GetElementsByTagName("vRedBCBM")[0].InnerText;
                            }
                            catch { txtVlrRedBenfMun.Text = "0,00"; }
                        }
                        catch { }

                        try
                        {
                            XmlElement IBSCBS = (XmlElement)child.GetElementsByTagName("IBSCBS")[0];
                            XmlElement gIBSCBS = (XmlElement)child.GetElementsByTagName("gIBSCBS")[0];

                            try
                            {
                                txtReducaoIBSCBSGov.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtReducaoIBSCBSGov.Text = "0,00";}

                            try
                            {
                                txtPercIBSUF.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtPercIBSUF.Text = "0,00"; }

                            try
                            {
                                txtReducaoIBSUf.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtReducaoIBSUf.Text = "0,00"; }

                            try
                            {
                                txtPercIBSMun.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtPercIBSMun.Text = "0,00"; }

                            try
                            {
                                txtReducaoIBSMun.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtReducaoIBSMun.Text = "0,00"; }

                            try
                            {
                                txtPercCBS.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtPercCBS.Text = "0,00"; }

                            try
                            {
                                txtReducaoCBS.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtReducaoCBS.Text = "0,00"; }

                            try
                            {
                                txtDifIBSEstadual.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtDifIBSEstadual.Text = "0,00"; }

                            try
                            {
                                txtDifIBSMun.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtDifIBSMun.Text = "0,00"; }

                            try
                            {
                                txtDifIBS.Text = IBSCBS.GetElementsByTagName("")[0].InnerText;
                            }
                            catch { txtDifIBS.Text = "0,00"; }

                            // The match requires the code followed by "-", using ordinal
                            // comparison. For example, a CST of "01" selects an item starting
                            // "01-" but not one starting "010-". If IBSCBS is absent, the null
                            // reference throws and index 0 is selected.
                            try
                            {
                                string objeto = IBSCBS.GetElementsByTagName("CST")[0].InnerText;
                                for (int l = 0; l < cbCstIBSCBS.Items.Count; l++)
                                {
                                    if (cbCstIBSCBS.Items[l].ToString().StartsWith(objeto + "-", StringComparison.Ordinal))
                                    {
                                        cbCstIBSCBS.SelectedIndex = l;
                                    }
                                }
                            }
                            catch { cbCstIBSCBS.SelectedIndex =0;}

                            // The classification comes from gIBSCBS and uses the same "code-"
                            // prefix rule. A missing group or tag falls back to index 0.
                            try
                            {
                                string objeto = gIBSCBS.GetElementsByTagName("cClassTrib")[0].InnerText;
                                for (int l = 0; l < cbClassCBSIBS.Items.Count; l++)
                                {
                                    if (cbClassCBSIBS.Items[l].ToString().StartsWith(objeto + "-", StringComparison.Ordinal))
                                    {
                                        cbClassCBSIBS.SelectedIndex = l;
                                    }
                                }
                            }
                            catch { cbClassCBSIBS.SelectedIndex = 0; }

                        }
                        catch (Exception)
                        {
                           
                        }

                        // This replaces the cancelled flag set from dtPedido above. From here on,
                        // the stored RPS row decides both the reversed state and the cancelled
                        // state.
                        nota_estornada = Convert.ToBoolean(dtRPS.Rows[0]["estornada"]);
                        nota_cancelada = !Convert.ToBoolean(dtRPS.Rows[0]["status"]);


                        // protocolo keeps the access key for the status label test below.
                        protocolo = dtRPS.Rows[0]["nfe_chave_acesso"].ToString();
                        recibo = dtRPS.Rows[0]["recibo_nfe"].ToString();

                        // The city of service is stored as UF and city joined by a separator
                        // character. It is applied only when splitting yields exactly two parts.
                        string[] cidade = dtRPS.Rows[0]["telefone"].ToString().Split(new char[] { '¢' });
                        if (cidade.Length == 2)
                        {
                            cbCidadePrestacao.Text = cidade[1];
                            cbUFPrestacao.Text = cidade[0];
                        }

                        dtEmissao.Value = Convert.ToDateTime(dtRPS.Rows[0]["data_emissao"]);
                        txtSerie.Text = dtRPS.Rows[0]["serie"].ToString();
                        dtEmissao.Value = Convert.ToDateTime(dtRPS.Rows[0]["data_emissao"]);

                        txtAliquotaISS.Text = ConverteDouble(dtRPS.Rows[0]["Aliquota_ISS"].ToString());
                        txtValorAlqISS.Text = ConverteDouble(dtRPS.Rows[0]["iss"].ToString());
                        // These assignments overwrite the PIS and COFINS boxes that the XML block
                        // may have filled, so the stored columns win. Each value passes through
                        // ConverteDouble before it is shown.
                        txtAliquotaPIS.Text = ConverteDouble(dtRPS.Rows[0]["Peso_bruto"].ToString());
                        txtValorPIS.Text = ConverteDouble(dtRPS.Rows[0]["pis"].ToString());
                        txtAliquotaCofins.Text = ConverteDouble(dtRPS.Rows[0]["Peso_liquido"].ToString());
                        txtValorCofins.Text = ConverteDouble(dtRPS.Rows[0]["cofins"].ToString());

                        txtAliquotaIRRF.Text = ConverteDouble(dtRPS.Rows[0]["irrf"].ToString());
                        txtValorIRRF.Text = ConverteDouble(dtRPS.Rows[0]["Imposto_renda"].ToString());

                        txtAliquotaInss.Text = ConverteDouble(dtRPS.Rows[0]["Aliquota_inss"].ToString());
                        txtValorINSS.Text = ConverteDouble(dtRPS.Rows[0]["inss"].ToString());

                        txtAliquotaCSLL.Text = ConverteDouble(dtRPS.Rows[0]["ii"].ToString());
                        txtValorCSLL.Text = ConverteDouble(dtRPS.Rows[0]["Csll"].ToString());

                        txtPDeducaoReducao.Text = ConverteDouble(dtRPS.Rows[0]["Outras"].ToString());
                        txtDescIncondicionado.Text = ConverteDouble(dtRPS.Rows[0]["icms_s"].ToString());
                        txtDescCondicionado.Text = ConverteDouble(dtRPS.Rows[0]["Icms"].ToString());
                        txtTotalRetencoes.Text = ConverteDouble(dtRPS.Rows[0]["Ipi"].ToString());
                        txtBaseCalculo.Text = ConverteDouble(dtRPS.Rows[0]["Base_icms"].ToString());
                        txtValorLiquido.Text = ConverteDouble(dtRPS.Rows[0]["Mercadoria"].ToString());
                        txtTotalServico.Text = ConverteDouble(dtRPS.Rows[0]["Servico"].ToString());
                        txtValorISSRetido.Text = ConverteDouble(dtRPS.Rows[0]["Base_icms_s"].ToString());
                        txtTotalReceber.Text = ConverteDouble(dtRPS.Rows[0]["Total"].ToString());
                        // The substitute key comes from dtPedido's rps_substituto column
                        // (n.recibo_nfe), not from dtRPS. It later decides the document type.
                        txtChavesubst.Text = dtPedido.Rows[0]["rps_substituto"].ToString();                      
                        txtChaveAcesso.Text = dtRPS.Rows[0]["nfe_chave_acesso"].ToString();


                        // The ISS-retention item is chosen by comparing the first character of
                        // each item, read as an integer, with tipo_notapaulista. Without a break,
                        // the last match wins.
                        for (int i = 0; i < cbISSRetido.Items.Count; i++)
                        {
                            if (Convert.ToInt32(cbISSRetido.Items[i].ToString().Substring(0, 1)) == Convert.ToInt32(dtRPS.Rows[0]["tipo_notapaulista"]))
                            {
                                cbISSRetido.SelectedIndex = i;
                            }
                        }                      
                        
                        // The stored value holds UF and city separated by '|'. The city combo is
                        // emptied and given only that one city, so it shows the stored value even
                        // if the city list for the UF is not loaded. A value with no '|' makes
                        // uf_cidade[1] throw and ends the load in the catch.
                        if (!string.IsNullOrEmpty(dtRPS.Rows[0]["inscricao_estadual_t"].ToString()))
                        {
                            string[] uf_cidade = dtRPS.Rows[0]["inscricao_estadual_t"].ToString().Split(new char[] { '|' });

                            cbUFIncIBS.Text = uf_cidade[0];

                            cbCidadeIncIBS.Items.Clear();
                            cbCidadeIncIBS.Items.Add(uf_cidade[1]);
                            cbCidadeIncIBS.Text = uf_cidade[1];
                        }

                        // A stored, non-reversed document is treated as closed. A reversed one
                        // becomes editable again.
                        rps_fechado = !nota_estornada;
                        // DBNull.ToString() yields "", so a null is written back as an empty
                        // string, and later reads of this column always get a string.
                        dtPedido.Rows[0]["rps_substituto"] = string.IsNullOrEmpty(dtPedido.Rows[0]["rps_substituto"].ToString()) ? "" : dtPedido.Rows[0]["rps_substituto"].ToString();

                        // A non-empty substitute key selects index 1 of cbTipoNFSe. Otherwise
                        // index 0 is selected.
                        if (!string.IsNullOrEmpty(dtPedido.Rows[0]["rps_substituto"].ToString())) cbTipoNFSe.SelectedIndex = 1;
                        else
                            cbTipoNFSe.SelectedIndex = 0;

                        // The later assignments override the earlier ones. For example, a reversed
                        // note that has an access key and is not cancelled ends up labelled
                        // "Enviada", and any cancelled note with a key ends up labelled
                        // "Cancelada".
                        lblSituacao.Text = "Normal";
                        if (nota_estornada) lblSituacao.Text = "Estornada";
                        if (nota_cancelada) lblSituacao.Text = "Cancelada";
                       
                        if (!string.IsNullOrEmpty(protocolo.Trim())) lblSituacao.Text = "Enviada";
                        if (!string.IsNullOrEmpty(protocolo.Trim()) && nota_cancelada) lblSituacao.Text = "Cancelada";


                        if (dtServicos.Rows.Count > 0)
                        {
                            // The description, work code and property registration are stored in
                            // one column split on a separator character. If fewer than three parts
                            // exist, the swallowed IndexOutOfRangeException leaves the remaining
                            // boxes as they were. For example, a single part sets only the
                            // description.
                            string[] temp = dtRPS.Rows[0]["local_embarque"].ToString().Split(new char[] { '¥' });

                            try
                            {
                                txtDescServico.Text = temp[0];
                                txtCodigoObra.Text = temp[1];
                                txtInscrImob.Text = temp[2];
                            }
                            catch { }

                            // Each service-code item is split on '-', and its trimmed first part
                            // is compared with the first service's municipal code. Unlike the
                            // other combo loops, this one stops at the first match.
                            for (int i = 0; i < cbCodServico.Items.Count; i++)
                            {
                                string[] ce = cbCodServico.Items[i].ToString().Split(new char[] { '-' });

                                if (dtServicos.Rows[0]["cod_serv_municipal"].ToString() == ce[0].Trim())
                                {
                                    cbCodServico.SelectedIndex = i;
                                    break;
                                }
                            }
                        }

                        // A cancelled note gets the monitoring tab, with Save and Send disabled
                        // and only printing offered.
                        if (nota_cancelada)
                        {
                            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
                            HabilitarPaineis(true);
                            tbrSalvarNFSe.Enabled = false;
                            tbrEnviarNFSe.Enabled = false;
                            tbrImprimir.Visible = true;
                        }
                        else if (nota_estornada)
                        {
                            // A reversed note is re-editable. The preview tabs return, Save and
                            // Send are enabled, and taxes and validation are recomputed.
                            if (!tabMae.Contains(tabDanfe)) tabMae.TabPages.Add(tabDanfe);
                            if (!tabMae.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
                            HabilitarPaineis(true);
                            tbrEstornarNFSe.Visible = false;
                            tbrCancelarNFSe.Visible = false;
                            tbrSubstituir.Visible = false;

                            tbrSalvarNFSe.Enabled = true;
                            tbrEnviarNFSe.Enabled = true;
                            tbrImprimir.Visible = false;
                            tabDanfe.Text = "Pré DANFS-e";
                            RetornaImposto();
                            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());                        
                        }
                        else
                        {
                            tabMae.TabPages.Remove(tabXML);
                            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
                            HabilitarPaineis(false);
                            

                            // A non-reversed note without an access key may still be reversed. One
                            // with a key can only be cancelled, substituted or printed.
                            if (string.IsNullOrEmpty(txtChaveAcesso.Text))
                            {
                                if (!tabMae.Contains(tabDanfe)) tabMae.TabPages.Add(tabDanfe);
                              
                                tbrEstornarNFSe.Visible = true;
                                tbrEstornarNFSe.Enabled = true;
                                tbrCancelarNFSe.Visible = false;
                                tbrSubstituir.Visible = false;
                                tbrImprimir.Visible = false;
                                RetornaImposto();
                            }
                            else
                            {
                                tabMae.TabPages.Remove(tabDanfe);
                              
                                tbrEstornarNFSe.Visible = false;
                                tbrCancelarNFSe.Visible = true;
                                tbrSubstituir.Visible = true;
                                tbrSalvarNFSe.Enabled = false;
                                tbrEnviarNFSe.Enabled = false;
                                tbrImprimir.Visible = true;
                            }

                            // The XML error list is cleared only on this non-cancelled,
                            // non-reversed path.
                            dtErrosXML.Rows.Clear();
                        }

                        try
                        {
                            // Both arrows of each pair use the same test: enabled when the box
                            // holds a number greater than 1. Non-numeric text throws, the
                            // exception is swallowed, and the arrows keep their previous state.
                            picPedAnt.Enabled = Convert.ToInt32(txtPesqPedido.Text.Trim()) > 1;
                            picPedProx.Enabled = Convert.ToInt32(txtPesqPedido.Text.Trim()) > 1;

                            picNFSeAnt.Enabled = Convert.ToInt32(txtPesqNFs.Text.Trim()) > 1;
                            picNFSeProx.Enabled = Convert.ToInt32(txtPesqNFs.Text.Trim()) > 1;
                        }
                        catch { }

                        // A reversed note that can be sent again shows the current date instead of
                        // the stored emission date that was loaded above.
                        if (nota_estornada && !nota_cancelada) dtEmissao.Value = DateTime.Now;
                    }
                    else
                    {
                        // No stored document exists, so taxes are computed first. limpando_dados
                        // is dropped to false while the discrimination is generated and validated,
                        // then raised again. gerar_discriminacao repeats those two calls later
                        // with the flag still true.
                        CalcularImpostosTotais();
                        limpando_dados = false;
                        GeraDiscriminacao();
                        ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                        limpando_dados = true;

                        btnConsultarNFe.Enabled = false;
                    }

                    // The open-order check runs only for non-cancelled loads that are linked to a
                    // real order. Rows from the fallback query carry order 0 in this column and
                    // skip it.
                    if (!nota_cancelada)
                    {
                        if (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) > 0)
                        {
                            if (!Convert.ToBoolean(dtPedido.Rows[0]["situacao_pedido"]))
                            {
                                // When the Ge_23_23 screen is open on the same order and its close
                                // button is active, closing goes through that screen. Answering
                                // yes closes the order and then aborts silently. Every other
                                // answer aborts with a message.
                                if (Verifica_Aberto("Ge_23_23"))
                                {
                                    if (txtPedido.Text == financeiro.Ge_23_23.ge_23_00.txtPedido.Text && financeiro.Ge_23_23.ge_23_00.btnFechaPedido.Enabled)
                                    {
                                        if (DialogResult.Yes == MessageBox.Show("Pedido Aberto! Deseja fechá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                        {
                                            financeiro.Ge_23_23.ge_23_00.btnFechaPedido_Click(new object(), new System.EventArgs());
                                            throw new Exception("");
                                        }
                                        else throw new Exception("Não é possível gerar a nota com o pedido aberto! Feche-o primeiro!");
                                    }
                                    else throw new Exception("Pedido Aberto! Feche o pedido para continuar!");

                                }
                                else if (MessageBox.Show("O pedido está aberto, você pode fechá-lo agora mas ATENÇÃO, caso outro computador esteja utilizando este pedido pode causar inconsistências no sistema! Deseja continuar e fechar o pedido?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    try
                                    {
                                        long iRetorno = ConsultaSQL.RetornaUpdate("UPDATE pedido SET situacao = true WHERE record_id = " + dtPedido.Rows[0]["record_id"].ToString());
                                        // When the update changed a row, the search box is
                                        // refilled and an Enter key press is simulated, so the
                                        // search is re-entered and the screen reloads the
                                        // now-closed order.
                                        if (iRetorno > 0)
                                        {
                                            if (dtPedido.Rows.Count > 0)
                                            {
                                                txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                                                txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                                            }
                                        }


                                    }
                                    catch (Exception erro2)
                                    {
                                        // Errors from the direct close are reported here and not
                                        // rethrown, so the rest of this load continues.
                                        SQLPadrao.relata_erros(this.Name, erro2.Message, "CarregarNFSe()", erro2.StackTrace);
                                        MessageBox.Show(erro2.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                    throw new Exception("");

                            }
                        }
                    }
                    else
                    {
                        // A cancelled note leaves every panel disabled and shows only the print
                        // button.
                        tbrSalvarNFSe.Enabled = false;
                        tbrEnviarNFSe.Enabled = false;
                        tbrEstornarNFSe.Visible = false;
                        tbrCancelarNFSe.Visible = false;
                        tbrSubstituir.Visible = false;
                        tbrImprimir.Visible = true;
                        HabilitarPaineis(false);

                    }

                    // Cost centres are reloaded using the NFS-e number in txtNFs. For a new
                    // document that box holds "0".
                    dtCentroCusto.Rows.Clear();
                    dtCentroCusto.Merge(ConsultaSQL.RetornaDataSet(
                    "SELECT cc.descricao as descricao, ccm.auxiliar_c as auxiliar_conta, ccm.valor,ccm.auxiliar " +
                    " FROM centro_custo_m ccm, centro_custo cc " +
                    " WHERE cc.empresa_id = ccm.empresa_id AND ccm.auxiliar = cc.auxiliar " +
                    " AND ccm.nota =  " + txtNFs.Text + " AND ccm.uso = 39 " +
                    " AND ccm.empresa_id = " + Empresa.ToString()).Tables[0]);

                }
                else
                {
                    // Each search type shows its not-found tooltip on its own box. The empty
                    // exception then resets the form without a dialog.
                    if (tipo == 0)
                    {
                        toolTip2.ToolTipTitle = "Pedido não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de Pedido não encontrado ou vinculado com outra nota!", txtPesqPedido, 0);
                        toolTip2.Show("Número de Pedido não encontrado ou vinculado com outra nota!", txtPesqPedido, 3000);
                    }
                    else if (tipo == 1)
                    {
                        toolTip2.ToolTipTitle = "DPS não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de DPS não encontrado!", txtPesqDPS, 0);
                        toolTip2.Show("Número de DPS não encontrado!", txtPesqDPS, 3000);
                    }
                    else if(tipo == 2)
                    {
                        toolTip2.ToolTipTitle = "NFS-e não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de NFS-e não encontrado!", txtPesqNFs, 0);
                        toolTip2.Show("Número de NFS-e não encontrado!", txtPesqNFs, 3000);
                    }

                    throw new Exception("");

                }

                // This flag is set only when no DPS existed, so only newly built documents get
                // their discrimination regenerated here.
                if (gerar_discriminacao)
                {
                    GeraDiscriminacao();
                    ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                }
                // The financial header stays editable unless the first row belongs to a real order
                // whose caixa flag is true.
                pnTopoFinanceiro.Enabled = true;
                if (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) > 0)
                {
                    if (Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                    {
                        pnTopoFinanceiro.Enabled = false;
                    }
                }
                if (ckRemontarFinanceiro.Checked)
                {
                    // The existing installments are kept only when a movement exists and it has
                    // already reached the cash register. Otherwise RemontaFinanceiro rebuilds
                    // them.
                    bool caixa = Convert.ToInt32(dtPedido.Rows[0]["id_caixa_movimento"]) > 0 && Convert.ToBoolean(dtPedido.Rows[0]["caixa"]);
                  
                    if (!caixa)
                    {
                        RemontaFinanceiro();
                    }
                    else
                    {                       
                        dtFinanceiro.Rows.Clear();
                        for (int i = 0; i < dtPedido.Rows.Count; i++)
                        {
                            DataRow dr = dtFinanceiro.NewRow();
                            dr["parcela"] = dtPedido.Rows[i]["parcela"];
                            dr["vencimento"] = dtPedido.Rows[i]["vencimento"];
                            dr["valor"] = dtPedido.Rows[i]["valor"];
                            dr["tipo_string"] = dtPedido.Rows[i]["tipo_string"];
                            // An auxiliar of "0" means the movement has no account of its own.
                            // Types 1 and 4 fall back to the cash account and every other type
                            // falls back to the sales debit account.
                            if (dtPedido.Rows[i]["auxiliar"].ToString() != "0")
                            {
                                dr["auxiliar"] = dtPedido.Rows[i]["auxiliar"];
                                dr["nome_conta"] = dtPedido.Rows[i]["nome_conta"];
                            }
                            else
                            {
                                if (dtPedido.Rows[i]["tipo"].ToString() == "1" || dtPedido.Rows[i]["tipo"].ToString() == "4")
                                {
                                    dr["auxiliar"] = Conta_caixa;
                                    dr["nome_conta"] = Nome_conta_caixa;
                                }
                                else
                                {
                                    dr["auxiliar"] = Conta_Debito_vendas;
                                    dr["nome_conta"] = Nome_Conta_Debito;
                                }
                            }
                            dr["tipo"] = dtPedido.Rows[i]["tipo"];
                            dtFinanceiro.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    // Without the rebuild option, any existing movement disables financial
                    // generation. Its handler is called directly, and then every installment is
                    // copied with the same account fallback as above.
                    bool caixa = Convert.ToInt32(dtPedido.Rows[0]["id_caixa_movimento"]) > 0;
                    if (caixa)
                    {
                        ckGerarFinanceiro.Checked = false;
                        ckGerarFinanceiro_CheckedChanged(new object(), new EventArgs());
                       
                        dtFinanceiro.Rows.Clear();
                        for (int i = 0; i < dtPedido.Rows.Count; i++)
                        {
                            DataRow dr = dtFinanceiro.NewRow();
                            dr["parcela"] = dtPedido.Rows[i]["parcela"];
                            dr["vencimento"] = dtPedido.Rows[i]["vencimento"];
                            dr["valor"] = dtPedido.Rows[i]["valor"];
                            dr["tipo_string"] = dtPedido.Rows[i]["tipo_string"];
                            if (dtPedido.Rows[i]["auxiliar"].ToString() != "0")
                            {
                                dr["auxiliar"] = dtPedido.Rows[i]["auxiliar"];
                                dr["nome_conta"] = dtPedido.Rows[i]["nome_conta"];
                            }
                            else
                            {
                                if (dtPedido.Rows[i]["tipo"].ToString() == "1" || dtPedido.Rows[i]["tipo"].ToString() == "4")
                                {
                                    dr["auxiliar"] = Conta_caixa;
                                    dr["nome_conta"] = Nome_conta_caixa;
                                }
                                else
                                {
                                    dr["auxiliar"] = Conta_Debito_vendas;
                                    dr["nome_conta"] = Nome_Conta_Debito;
                                }
                            }
                          
                            dr["tipo"] = dtPedido.Rows[i]["tipo"];
                            dtFinanceiro.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // With no movement, a single installment is built: parcela 1, due today,
                        // valued at the total to receive, as CREDIÁRIO type 5 on the sales debit
                        // account.
                        DataRow dr = dtFinanceiro.NewRow();
                        dr["parcela"] = 1;
                        dr["vencimento"] = System.DateTime.Now.Date;
                        dr["valor"] = txtTotalReceber.Text;
                        dr["tipo_string"] = "CREDIÁRIO";
                        dr["auxiliar"] = Conta_Debito_vendas;
                        dr["nome_conta"] = Nome_Conta_Debito;
                        dr["tipo"] = 5;
                        dtFinanceiro.Rows.Add(dr);
                    }
                }
                // A successful load always ends on the RPS tab.
                tabMae.SelectedTab = tabRPS;
            }
            catch (DuplicateWaitObjectException) { }
            catch (Exception erro)
            {
                // On any other failure, the form is reset, saving is blocked and only the
                // monitoring tab remains. The error is logged and shown only when its message is
                // non-empty.
                Novo();
                tbrSalvarNFSe.Enabled = false;
                tabMae.TabPages.Remove(tabDanfe);
                tabMae.TabPages.Remove(tabXML);
                if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
                if (!string.IsNullOrEmpty(erro.Message))
                {
                    SQLPadrao.relata_erros(this.Name, erro.Message, "CarregarNFSe()2", erro.StackTrace);
                    MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            // This runs after both the success path and the failure path, so limpando_dados is
            // always false when the method returns.
            limpando_dados = false;
        }
    }
}
