/*
 * Drives this screen's document actions from one button, and the button's caption picks the
 * branch: generate an NF-e, NFC-e or CF-e, cancel a CF-e through the SAT device, or otherwise
 * reverse the order. Each generation branch opens an Nt_02_10 status form and then runs
 * PrevalidacaoNFe and GeraValidaXML. It goes on only while dtErrosXML has no rows; InserirErro
 * adds those rows and also deletes the partial XML at MontaNFe.path_arq. After that,
 * ColocandoValores runs, the builder that cbModelo selects fills caminho_xml, and bgGeraNota
 * continues the work while the form is disabled. Cancellation and reversal both end in
 * MontaEstorno, which frees the order, runs estorno and closes the form. AbrirCaixa sets id_caixa,
 * which the CF-e branch checks first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mestre.classes;
using MessagingToolkit.QRCode.Codec;
using System.Diagnostics;
using padrao;
using System.IO;
using System.Data.SqlTypes;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using Mestre;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net.Http;
using System.IO.Compression;

namespace nota
{
    public partial class Nt_02_00 : Form
    {
        #region VARIAVEIS
        /*
         * Pinta de amarelo, no grid de itens, a célula do campo com erro do produto informado
         */
        public void PintaErroGrid(string campo_grid, string codigo)
        {
            // Scans every row and paints only the first row whose codigo cell text equals the
            // given code. If no row matches, nothing changes. Every row's codigo cell must hold a
            // value, because ToString is called on it directly.
            for (int x = 0; x < gridItensNota.Rows.Count; x++)
            {
                if (gridItensNota.Rows[x].Cells["codigo"].Value.ToString() == codigo)
                {
                    // campo_grid must name an existing column of gridItensNota. Because of the
                    // break, a code that appears in several rows paints only the earliest one.
                    gridItensNota.Rows[x].Cells[campo_grid].Style.BackColor = Color.Yellow;
                    break;
                }
            }
        }
        #endregion

        #region PROPRIEDADES DE ERROS E AVISOS
        /*
         * aqui esta a propriedade que ira inserir na tabela de erros no formato em branco da tela
         */
        public void InserirErro(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
        {
            // Rows go into dtErrosXML, the same table btnGerarNFe_Click checks for emptiness after
            // each stage, so one row here is enough to stop generation. The columns are not
            // created here, so the table must already define linha, coluna, descricao, nota,
            // controle and the three tab columns.
            DataRow dr = dtErrosXML.NewRow();
            /*
             * Colocando valores
             */
            dr["linha"] = 0;
            // Line and column are always zero for errors added through this method. The control
            // and the three tab references are stored with the row so it carries where the problem
            // belongs on screen.
            dr["coluna"] = 0;
            // Removes the phrase "O valor do elemento" wherever it occurs. For example, "O valor
            // do elemento xNome é inválido" becomes " xNome é inválido", keeping the leading
            // space.
            dr["descricao"] = descricao.Replace("O valor do elemento", "");
            // Every error added here carries the fixed nota value 999999 instead of a real note
            // number.
            dr["nota"] = "999999";
            dr["controle"] = controle;
            dr["tabSelected"] = tabControle;
            dr["tabSelected2"] = tabControle2;
            dr["tabSelected3"] = tabControle3;

            dtErrosXML.Rows.Add(dr);

            /*
             * Deletar xml gerado até aqui , caso, neste momento, algo faça ele dar pau!
             */
            try
            {
                // Once any error is recorded, the XML written so far is deleted. The empty catch
                // means a missing or locked file is ignored, and the error row stays recorded
                // either way.
                System.IO.File.Delete(MontaNFe.path_arq);
            }
            catch { }
        }

        /*
         * propriedade de avisos
         */
        public void InserirAvisos(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
        {
            /*
             * como é propriedade que só aciona quando tiver algum erro, fica em branco ate encontrar algo
             */
            if (dtAvisos.Columns.Count == 0)
            {
                // dtAvisos starts with no columns and gets them on the first warning. The
                // Columns.Count check keeps later calls from adding the same columns again, which
                // would throw.
                dtAvisos.Columns.Add("descricao", typeof(string));
                dtAvisos.Columns.Add("controle", typeof(object));
                dtAvisos.Columns.Add("tabSelected", typeof(object));
                dtAvisos.Columns.Add("tabSelected2", typeof(object));
                dtAvisos.Columns.Add("tabSelected3", typeof(object));
            }
            /*
             * coloca as linhas dentro da tabela
             */
            DataRow dr = dtAvisos.NewRow();
            dr["descricao"] = descricao;
            dr["controle"] = controle;
            dr["tabSelected"] = tabControle;
            dr["tabSelected2"] = tabControle2;
            dr["tabSelected3"] = tabControle3;
            // The row count after this Add is what the tab caption shows below. For example, the
            // third warning makes the caption "Avisos(3)".
            dtAvisos.Rows.Add(dr);

            /*
             * bota as linhas acima dentro do grid avisos
             */
            gridAvisos.DataSource = bsAvisos;

            /*
             * coloca a quantidade de avisos no tabpage de avisos
             */
            tabAvisos.Text = "Avisos(" + dtAvisos.Rows.Count.ToString() + ")";
        }
        #endregion
        
        /*
         * propriedade que gera o xml e caso os dados estejam corretos, monta o xml
         */
        public void btnGerarNFe_Click(object sender, EventArgs e)
        {
            /*
             * adicionado na controle dos SATs
             */
            gerando_documento = true;

            // gerando_documento was already set to true before this check. Only the cancel branch
            // clears it. Any caption other than the four listed falls to the final else, which
            // reverses the order.
            if (btnGerarNFe.Text == "Gerar NF-e")
            {

                // Only the NF-e caption asks for confirmation first. The NFC-e and CF-e captions
                // start right away.
                if (DialogResult.Yes == MessageBox.Show("Deseja gerar a NF-e?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Reads the first character of the emission type combo as a number. Any value
                    // other than 1, for example a selection starting with 9, appends the
                    // contingency notice with the current time to the additional data. A first
                    // character that is not a digit makes Convert.ToInt32 throw.
                    if (Convert.ToInt32(cbTipoEmissao.Text.Substring(0, 1)) != 1)
                    {
                        txtDadosAdicionais.AppendText("\r" + "DANFE EM CONTINGÊNCIA - IMPRESSO EM DECORRÊNCIA DE PROBLEMAS TÉCNICOS. " +
                            "DATA/HORA DA ENTRADA EM CONTINGÊNCIA : " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                    }

                    /*
                     * O form abaixo se refere a criação da nota na tela quando finalizar.
                     */
                    nt_02_10_geraNota = new Nt_02_10("tabCriaNota", "", null);
                    // A new borderless status form is created on every attempt and replaces the
                    // reference held in nt_02_10_geraNota. Its controls panel is hidden, so only
                    // the stage labels show.
                    nt_02_10_geraNota.Size = new Size(598, 350);
                    nt_02_10_geraNota.painelGradiente_Controles.Visible = false;
                    nt_02_10_geraNota.FormBorderStyle = FormBorderStyle.None;
                    // Show is modeless, so the status form stays up while the checks below run on
                    // the UI thread.
                    nt_02_10_geraNota.Show();

                    /*
                     * Rodanda a prevalidação para ver se o sistema tem condições de gerar a nota primeiramente
                     */
                    PrevalidacaoNFe();

                    /*
                     * Se tudo deu certo gera o XML
                     */
                    if (dtErrosXML.Rows.Count == 0)
                    {
                        /*
                         * Chamando propriedade para gerar e validar o xml
                         */
                        GeraValidaXML();

                        /*
                         * Caso de tudo certo na geração e validação, roda as próxima etapas.
                         */
                        if (dtErrosXML.Rows.Count == 0)
                        {
                            /*
                             * Propriedade que joga os dados dentro das tabelas para inserir depois
                             */
                            ColocandoValores();

                            /*
                             * Gerar o xml e retorna o caminho para assinatura digital
                             */
                            if (cbModelo.SelectedIndex == 0)
                            {
                                // The model combo index picks the builder: 0 for NF-e, 1 for
                                // NFC-e, 2 for CF-e. caminho_xml keeps the returned path for the
                                // background step. An index outside 0 to 2 leaves caminho_xml
                                // unchanged.
                                caminho_xml = MontaNFe.MontaXMLNFe(true);
                                nt_02_10_geraNota.lblOcorrencia.Text = "Salvando a nota...";
                            }
                            else if (cbModelo.SelectedIndex == 1)
                            {
                                caminho_xml = MontaNFe.MontaXMLNFCe(true);
                                nt_02_10_geraNota.lblOcorrencia.Text = "Salvando a nota...";
                            }
                            else if (cbModelo.SelectedIndex == 2)
                            {
                                caminho_xml = MontaNFe.MontaXMLCFe(true, 1, 0);
                                // For CF-e the DANFE label is reused to show that the coupon is
                                // being built, and it is highlighted in yellow-green.
                                nt_02_10_geraNota.lblDanfe.Text = "Gerando cupom...";
                                nt_02_10_geraNota.lblDanfe.BackColor = Color.YellowGreen;
                            }

                            // The remaining work runs on bgGeraNota. RunWorkerAsync throws if the
                            // worker is still busy, and disabling the form right after keeps
                            // another click from reaching this handler.
                            bgGeraNota.RunWorkerAsync();

                            Enabled = false;
                        }
                    }
                }
            }
            else if (btnGerarNFe.Text == "Gerar NFC-e")
            {
                // Same sequence as the NF-e branch but without a confirmation prompt. The builder
                // still follows cbModelo rather than the button caption.
                if (Convert.ToInt32(cbTipoEmissao.Text.Substring(0, 1)) != 1)
                {
                    txtDadosAdicionais.AppendText("\r" + "DANFE EM CONTINGÊNCIA - IMPRESSO EM DECORRÊNCIA DE PROBLEMAS TÉCNICOS. " +
                        "DATA/HORA DA ENTRADA EM CONTINGÊNCIA : " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                }

                /*
                 * O form abaixo se refere a criação da nota na tela quando finalizar.
                 */
                nt_02_10_geraNota = new Nt_02_10("tabCriaNota", "", null);
                nt_02_10_geraNota.Size = new Size(598, 350);
                nt_02_10_geraNota.painelGradiente_Controles.Visible = false;
                nt_02_10_geraNota.FormBorderStyle = FormBorderStyle.None;
                nt_02_10_geraNota.Show();

                /*
                 * Rodanda a prevalidação para ver se o sistema tem condições de gerar a nota primeiramente
                 */
                PrevalidacaoNFe();

                /*
                 * Se tudo deu certo gera o XML
                 */
                if (dtErrosXML.Rows.Count == 0)
                {
                    /*
                     * Chamando propriedade para gerar e validar o xml
                     */
                    GeraValidaXML();

                    /*
                     * Caso de tudo certo na geração e validação, roda as próxima etapas.
                     */
                    if (dtErrosXML.Rows.Count == 0)
                    {
                        /*
                         * Propriedade que joga os dados dentro das tabelas para inserir depois
                         */
                        ColocandoValores();

                        /*
                         * Gerar o xml e retorna o caminho para assinatura digital
                         */
                        if (cbModelo.SelectedIndex == 0) caminho_xml = MontaNFe.MontaXMLNFe(true);
                        else if (cbModelo.SelectedIndex == 1) caminho_xml = MontaNFe.MontaXMLNFCe(true);
                        else if (cbModelo.SelectedIndex == 2) caminho_xml = MontaNFe.MontaXMLCFe(true, 1, 0);

                        // Unlike the NF-e branch, this label is set for every model, CF-e
                        // included.
                        nt_02_10_geraNota.lblOcorrencia.Text = "Salvando a nota...";

                        bgGeraNota.RunWorkerAsync();

                        Enabled = false;
                    }
                }
            }
            else if (btnGerarNFe.Text == "Gerar CF-e")
            {
                /*
                 * Antes de gerar, verificar se o caixa esta aberto!
                 */
                AbrirCaixa();

                // Any non-zero id_caixa lets the coupon be built, including the -1 that AbrirCaixa
                // sets when temCaixa is false. Zero shows the message at the end of this branch.
                if (id_caixa != 0)
                {
                    /*
                     * O form abaixo se refere a criação da nota na tela quando finalizar.
                     */
                    nt_02_10_geraNota = new Nt_02_10("tabCriaNota", "", null);
                    nt_02_10_geraNota.Size = new Size(598, 350);
                    nt_02_10_geraNota.painelGradiente_Controles.Visible = false;
                    nt_02_10_geraNota.FormBorderStyle = FormBorderStyle.None;
                    nt_02_10_geraNota.Show();

                    /*
                    * Rodanda a prevalidação para ver se o sistema tem condições de gerar a nota primeiramente
                    */
                    PrevalidacaoNFe();

                    /*
                     * Se tudo deu certo gera o XML
                     */
                    if (dtErrosXML.Rows.Count == 0)
                    {
                        /*
                         * Chamando propriedade para gerar e validar o xml
                         */
                        GeraValidaXML();

                        /*
                         * Caso de tudo certo na geração e validação, roda as próxima etapas.
                         */
                        if (dtErrosXML.Rows.Count == 0)
                        {
                            /*
                             * Propriedade que joga os dados dentro das tabelas para inserir depois
                             */
                            ColocandoValores();


                            /*
                             * Gerar o xml e retorna o caminho para assinatura digital
                             */
                            if (cbModelo.SelectedIndex == 0) caminho_xml = MontaNFe.MontaXMLNFe(true);
                            else if (cbModelo.SelectedIndex == 1) caminho_xml = MontaNFe.MontaXMLNFCe(true);
                            else if (cbModelo.SelectedIndex == 2) caminho_xml = MontaNFe.MontaXMLCFe(true, 1, 0);

                            // A CF-e has no email stage, so its email icon and label are hidden
                            // and the other labels are retitled for the SAT stages.
                            nt_02_10_geraNota.lblOcorrencia.Text = "Salvando o cupom...";
                            nt_02_10_geraNota.lblSefaz.Text = "Enviando para o SAT...";
                            nt_02_10_geraNota.lblDanfe.Text = "Gerando cupom...";
                            nt_02_10_geraNota.picEmail.Visible = false;
                            nt_02_10_geraNota.lblEmail.Visible = false;

                            bgGeraNota.RunWorkerAsync();

                            Enabled = false;
                        }
                    }
                }
                else MessageBox.Show("Caixa não aberto!");
            }
            else if (btnGerarNFe.Text == "Cancelar CF-e")
            {
                // Cancelling builds no new document, so the flag is cleared before the user is
                // asked.
                gerando_documento = false;

                if (MessageBox.Show("Deseja cancelar o cupom fiscal?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // When ge_23_00.btnLiberaPedido is visible, the user either runs that
                        // button's handler or abandons the cancellation with return. Any exception
                        // in this block is swallowed and the cancellation carries on.
                        if (ge_23_00.btnLiberaPedido.Visible)
                        {
                            if (DialogResult.Yes == MessageBox.Show("O pedido está em uso, deseja liberá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                ge_23_00.btnLiberaPedido_Click(new Object(), new EventArgs());
                            }
                            else return;
                        }
                    }
                    catch { }

                    // The configured model is converted to int together with the activation code.
                    // A model that is not numeric throws before anything is sent.
                    ComunicacaoSAT SAT = new ComunicacaoSAT(Convert.ToInt32(ConfigSAT.modelo_sat), ConfigSAT.codigo_ativacao);
                    String status = "OK.";

                    /*
                     * Inserir na nota_calculos os dados CANCELADOS!
                     */
                    StreamReader reader3 = new StreamReader(MontaNFe.MontaXMLCFe(false, 1, 1)); //Apenas pega o xml
                    // The XML returned by MontaXMLCFe(false, 1, 1) is read in full and sent with
                    // chave_acesso.
                    String StrXMLTXT = reader3.ReadToEnd();
                    reader3.Close(); reader3.Dispose();

                    // The reply is a pipe-separated string. Field 0 is kept as codigoSessao, which
                    // is later stored in the new nota row.
                    String[] conteudosRetorno = SAT.CancelarCupom(chave_acesso, StrXMLTXT).Split('|');

                    string codigoSessao = conteudosRetorno[0];

                    if (ConfigSAT.modelo_sat == "1")
                    {
                        // For model 1 the reply is replaced by ConsultaUltimaSessao for that
                        // session number, so every later index reads that reply's fields. Field 0
                        // must parse as an integer here.
                        conteudosRetorno = SAT.ConsultaUltimaSessao(Convert.ToInt32(conteudosRetorno[0])).Split('|');
                    }

                    // A reply with only one field counts as failure and field 0 is shown as the
                    // message. Otherwise field 1 holds the status code compared below.
                    if (conteudosRetorno.Length > 1)
                    {
                        if (conteudosRetorno[1] == "07000")
                        {
                            // With code 07000, field 6 carries the returned XML in Base64. It is
                            // decoded, loaded into a DataSet, and the id of the first infCFe row
                            // becomes the file name.
                            String XmlCancelado2 = utilitarios.Base64Decode(conteudosRetorno[6]);
                            DataSet XMLCancelado = new DataSet();
                            System.Xml.XmlTextReader XMLRead = new System.Xml.XmlTextReader(new System.IO.StringReader(XmlCancelado2));
                            XMLCancelado.ReadXml(XMLRead);
                            
                            string chave_acesso_canc = XMLCancelado.Tables["infCFe"].Rows[0]["id"].ToString();

                            // The folder is named with the current year and month as six digits
                            // (yyyyMM) and is created when missing. The decoded XML is saved there
                            // as id-canc.xml.
                            if (!System.IO.Directory.Exists(System.IO.Path.Combine(Nt_04_00.nt_04_00.cancelados_cfe, String.Format(DateTime.Now.ToString("yyyyMM"))))) System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Nt_04_00.nt_04_00.cancelados_cfe, String.Format(DateTime.Now.ToString("yyyyMM"))));

                            StreamWriter sw4 = System.IO.File.CreateText(System.IO.Path.Combine(Nt_04_00.nt_04_00.cancelados_cfe, String.Format(DateTime.Now.ToString("yyyyMM")), chave_acesso_canc + "-canc.xml"));
                            sw4.Write(XmlCancelado2); sw4.Close();

                            int NumCFeEnviado = Convert.ToInt32(dtNota.Rows[0]["nota"]); //N° que foi enviado originalmente
                            // NumCFeRetorno, the nCFe read from the returned XML, is the number
                            // written to nota_calculos, to the reversed nota row and to the new
                            // nota row.
                            int NumCFeRetorno = Convert.ToInt32(XMLCancelado.Tables["ide"].Rows[0]["nCFe"]); //N° que retornará CANCELADO

                            // A second copy of the same XML goes under enviados_cfe, in the month
                            // folder's cancelados subfolder, named id.xml.
                            if (!System.IO.Directory.Exists(System.IO.Path.Combine(Nt_04_00.nt_04_00.enviados_cfe, String.Format(DateTime.Now.ToString("yyyyMM")), "cancelados"))) System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Nt_04_00.nt_04_00.enviados_cfe, String.Format(DateTime.Now.ToString("yyyyMM")), "cancelados"));
                            System.IO.StreamWriter Arquivo4 = System.IO.File.CreateText(System.IO.Path.Combine(Nt_04_00.nt_04_00.enviados_cfe, String.Format(DateTime.Now.ToString("yyyyMM")), "cancelados", chave_acesso_canc + ".xml"));
                            Arquivo4.Write(XmlCancelado2); Arquivo4.Close();
                            
                            try
                            {
                                // The returned XML is stored in nota_calculos with its single
                                // quotes doubled so it fits inside the SQL literal. A failure here
                                // is only shown in a message and does not stop the nota updates.
                                ConsultaSQL.RetornaUpdate("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) " +
                                                     "VALUES( " + Empresa.ToString() + ", 24, 'BACKUP SAT CANC',true,0," + NumCFeRetorno + ",true, '" + XmlCancelado2.Replace("'", "''") + "')");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            try
                            {
                                // serie_sat is taken as nine characters of field 8, starting at
                                // index 25. A field shorter than 34 characters throws, and that
                                // exception is caught at the end of this block.
                                String serie_sat = conteudosRetorno[8].Substring(25, 9);
                                List<string> cmds = new List<string>();

                                // Both commands go to RetornaUpdate in one call. The first marks
                                // the original row inactive and reversed and renumbers it to
                                // NumCFeRetorno; the second inserts a new nota row.
                                cmds.Add("UPDATE nota SET status = false, estornada = true, numero = " + NumCFeRetorno + " WHERE record_id = " + dtNota.Rows[0]["record_id"] );

                                // The new row reuses the form's current totals, client, series,
                                // dates and order number. Quotes in the session code, phone and
                                // series are doubled. A phone longer than 30 characters keeps only
                                // its first 30; for example, a 35-character phone loses its last
                                // five.
                                StrSQL =
                                "INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status, " +
                                " uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade, " +
                                " total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe, " +
                                " lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota, " +
                                " nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero, " +
                                " marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida, " +
                                " data_emissao, pedido, serie_sat) " +
                                " VALUES(" + NumCFeRetorno.ToString() + ", " + Empresa.ToString() + ", 0, 0, 0, 0, 0, 0, 0, " + cliente_id.ToString() + ", '" + DateTime.Now.ToString() + "', false, '', 0, 0, 0, 0, '', 0, " +
                                serie + ", 0, 0, 0," + " 0, "
                                + total_nota + "," + total_seguro + "," + total_outras + ", 0, " +
                                gerou_financeiro.ToString() + ", 0,'',0, '" + chave_acesso.Trim() + "', '', '', '" + codigoSessao.Replace("'", "''") + "', '', false, true, false, " + rbEstoque.Checked + ", 0, '', '', 0, 99, " +
                                " false, '" + DateTime.Now.ToString() + "', 0, '" + (drCliente[0]["fone"].ToString().Trim().Length > 30 ? drCliente[0]["fone"].ToString().Substring(0, 30) : drCliente[0]["fone"].ToString().Trim()).Replace("'", "''") + "', 0, 0, 0, " + total_produtos + ", 0, 0, 0, " + def_uso_nota + ", " + numero_nota
                                + ", '', '', '', 0, '', '', 0, 0, '" + DateTime.Now.TimeOfDay.ToString() + "', '" + data_saida + "', '" + data_emissao + "', " + dtPedido.Rows[0]["pedido"] + ",'" + serie_sat.Replace("'", "''") + "')";

                                cmds.Add(StrSQL);

                                // Only a positive result goes on to MontaEstorno, then
                                // CarregarPedidoCompleto(0, ""), then closing the status form. On
                                // zero nothing is reversed and status stays "OK.".
                                long ret_cap = ConsultaSQL.RetornaUpdate(cmds);

                                if (ret_cap > 0)
                                {
                                    MontaEstorno();

                                    CarregarPedidoCompleto(0, "");

                                    try
                                    {
                                        // Any exception while closing the status form is ignored.
                                        nt_02_10_geraNota.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception in this block, including the serie_sat substring,
                                // becomes the status text shown at the end instead of stopping the
                                // method.
                                status = ex.Message;
                            }
                        }
                        else if (conteudosRetorno[1] == "07007")
                        {
                            // With code 07007, the cancellation XML is searched for in this
                            // month's cancelados_cfe folder. Directory.GetFiles throws if that
                            // folder does not exist.
                            String cl = System.IO.Path.Combine(Nt_04_00.nt_04_00.cancelados_cfe, String.Format(DateTime.Now.ToString("yyyyMM")));
                            foreach (String filename in System.IO.Directory.GetFiles(cl))
                            {
                                FileInfo fi3 = new FileInfo(filename);

                                // The number is read from the file name after "CFe" is removed:
                                // six characters starting at index 31. A file matches when that
                                // number minus one equals the original nota; for example, 000124
                                // matches nota 123. A shorter name makes Substring throw.
                                int número = Convert.ToInt32(fi3.Name.Replace("CFe", "").Trim().Substring(31, 6));
                                if (número - 1 == Convert.ToInt32(dtNota.Rows[0]["nota"]))
                                {
                                    // In this branch serie_sat comes from the stored nota row
                                    // rather than from the device reply.
                                    String serie_sat = dtNota.Rows[0]["serie_sat"].ToString();

                                    List<string> cmds = new List<string>();

                                    System.IO.StreamReader reader4 = new StreamReader(fi3.FullName);
                                    string StrXMLTXT2 = reader4.ReadToEnd();
                                    reader4.Close(); reader4.Dispose();

                                    // Looks up nota_calculos by type, company and the number taken
                                    // from the file. If a row already exists, nothing is written
                                    // and no reversal is done, so the same cancellation is never
                                    // stored twice.
                                    DataTable dtCalculos = ConsultaSQL.RetornaDataSet(
                                         "SELECT *" +
                                         "  FROM nota_calculos" +
                                         "  WHERE tipo_nota = 24" +
                                         "  AND empresa_id= " + Empresa.ToString() +
                                         "  AND numero = " + número).Tables[0];

                                    if (dtCalculos.Rows.Count == 0)
                                    {

                                        cmds.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) " +
                                                         "VALUES( " + Empresa.ToString() + ", 24, 'BACKUP SAT CANC',true,0," + número.ToString() + ",true, '" + StrXMLTXT2.Replace("'", "''") + "')");

                                        // Same reversal update as the 07000 branch, renumbering
                                        // the original row to the number taken from the file name.
                                        cmds.Add("UPDATE nota SET status = false, estornada = true, numero = " + número + " WHERE record_id = " + dtNota.Rows[0]["record_id"]);

                                        // Same new nota row as the 07000 branch, numbered from the
                                        // file name. codigoSessao still comes from the cancel
                                        // reply.
                                        StrSQL =
                                        "INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status, " +
                                        " uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade, " +
                                        " total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe, " +
                                        " lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota, " +
                                        " nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero, " +
                                        " marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida, " +
                                        " data_emissao, pedido, serie_sat) " +
                                        " VALUES(" + número.ToString() + ", " + Empresa.ToString() + ", 0, 0, 0, 0, 0, 0, 0, " + cliente_id.ToString() + ", '" + DateTime.Now.ToString() + "', false, '', 0, 0, 0, 0, '', 0, " +
                                        serie + ", 0, 0, 0," + " 0, "
                                        + total_nota + "," + total_seguro + "," + total_outras + ", 0, " +
                                        gerou_financeiro.ToString() + ", 0,'',0, '" + chave_acesso.Trim() + "', '', '', '" + codigoSessao.Replace("'", "''") + "', '', false, true, false, " + rbEstoque.Checked + ", 0, '', '', 0, 99, " +
                                        " false, '" + DateTime.Now.ToString() + "', 0, '" + (drCliente[0]["fone"].ToString().Trim().Length > 30 ? drCliente[0]["fone"].ToString().Substring(0, 30) : drCliente[0]["fone"].ToString().Trim()).Replace("'", "''") + "', 0, 0, 0, " + total_produtos + ", 0, 0, 0, " + def_uso_nota + ", " + numero_nota
                                        + ", '', '', '', 0, '', '', 0, 0, '" + DateTime.Now.TimeOfDay.ToString() + "', '" + data_saida + "', '" + data_emissao + "', " + dtPedido.Rows[0]["pedido"] + ",'" + serie_sat.Replace("'", "''") + "')";

                                        cmds.Add(StrSQL);

                                        long ret_cap = ConsultaSQL.RetornaUpdate(cmds);

                                        // As in the 07000 branch, only a positive affected count
                                        // reverses the order, reloads, and closes the status form.
                                        if (ret_cap > 0)
                                        {
                                            MontaEstorno();

                                            CarregarPedidoCompleto(0, "");

                                            try
                                            {
                                                nt_02_10_geraNota.Close();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            status = "Não Cancelado!";

                        // Runs after every code, including unknown ones, which set status to "Não
                        // Cancelado!". Only reply fields that are non-empty and at most 50
                        // characters long are listed, one per line, so long fields such as the
                        // Base64 XML stay out of the message.
                        List<String> StrListErros = new List<string>();
                        for (int i = 0; i < conteudosRetorno.Length; i++)
                            if (conteudosRetorno[i].Length <= 50 && !string.IsNullOrEmpty(conteudosRetorno[i])) StrListErros.Add(conteudosRetorno[i]);

                        // The method always returns here after a multi-field reply. After a
                        // successful reversal, MontaEstorno has already queued this form's Close.
                        MessageBox.Show(String.Join("\n",StrListErros) + "\nCancelamento Welnozo: "+ status, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // A single-field reply is shown as is, and nothing is written to disk or
                        // to the database.
                        MessageBox.Show(conteudosRetorno[0], "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            else
            {
                /*
                 * Estorno do pedido
                 */
                try
                {
                    // The final else reverses the order. If status_cx is false it throws, and the
                    // message names the day, formatted from the order's emissao date. The catch
                    // logs through sqlPadrao.relata_erros and shows the message.
                    if (Convert.ToBoolean(dtPedido.Rows[0]["status_cx"]) == false)
                    {
                        throw new Exception("Não é possível estornar um pedido cujo caixa do dia está fechado! Se houver necessidade de estornar o pedido, entre no menu Movimentos->Fechamento do Caixa e estorne o caixa do dia " + Convert.ToDateTime(dtPedido.Rows[0]["emissao"]).ToString("dd/MM/yyyy") + ".");
                    }

                    // solicitando liberação
                    if (Mestre.Ge_00_00.mestre.TipoUsuario != 2)
                    {
                        // When TipoUsuario is not 2, a release must be granted through Pa_20_00.
                        // If libera stays false, the exception stops the method before
                        // MontaEstorno.
                        Pa_20_00 pa_20_00 = new Pa_20_00();
                        pa_20_00.ShowDialog();
                        if (!pa_20_00.libera) throw new Exception("Somente o gerente pode estornar um pedido cujo financeiro esteja fechado!");
                    }

                    // Reached only after both checks pass.
                    MontaEstorno();

                }
                catch (Exception ex)
                {
                    sqlPadrao.relata_erros(this.Name, ex.Message, "btnGerarNFe_Click()", ex.StackTrace);
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public void AbrirCaixa()
        {
            // With temCaixa false no register check happens and id_caixa becomes -1, which the
            // CF-e branch accepts as non-zero.
            if (temCaixa)
            {
                /*
                 * Antes de gerar, verificar se o caixa esta aberto!
                 */
                Pa_08_00 pa_08_00 = new Pa_08_00("Nt_02_00");

                /*
                 * Tratamento inicial para abertura do caixa
                 */
                if (string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa))
                {
                    // The Pa_08_00 dialog is shown only when primeira_entrada_caixa is empty.
                    // id_caixa is queried afterwards only if the dialog filled that value;
                    // otherwise id_caixa keeps whatever it held before.
                    pa_08_00.ShowDialog();
                    if (!string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa)) id_caixa = pa_08_00.verifica_caixa();
                }
                else
                {
                    // Otherwise verifica_caixa is queried directly. A result of zero shows this
                    // error, and the CF-e branch then shows its own message as well.
                    id_caixa = pa_08_00.verifica_caixa();

                    if (id_caixa == 0)
                    {
                        MessageBox.Show("Caixa não Aberto!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                id_caixa = -1;
            }
        }

        /// <summary>
        /// Called by the reversal branch and by both successful cancel paths. It frees the order,
        /// runs estorno, refreshes the form's state and queues its closing.
        /// </summary>
        public void MontaEstorno()
        {
            /*
             * Variável que irá pegar o id_caixa se estiver lançado, caso não, a classe de estorno irá pegar
             */
            int id_caixa_lancado = Convert.ToInt32(string.IsNullOrEmpty(dtPedido.Rows[0]["id_caixa_movimento"].ToString()) ? "-1" : dtPedido.Rows[0]["id_caixa_movimento"].ToString());
            /*
             * rotina adicionada devido a um erro impossivel de replicar, que esta vindo estorno 0.
             */
            if (id_caixa_lancado == 0) id_caixa_lancado = -1;

            /*
             * Liberar pedido do uso
             */
            long ret_pedido = ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND pedido = "  + dtPedido.Rows[0]["pedido"] + " AND empresa_id = " + Empresa.ToString());

            // The update frees only rows of this order and company that have uso = 1. Zero
            // affected rows means the order was not freed, and no reversal runs. id_caixa_lancado,
            // computed above, becomes -1 when the stored movement id is empty or 0; for example,
            // both "" and "0" give -1.
            if (ret_pedido > 0)
            {

                /*
                 * Classe de estorno
                 */
                estorno estp = new estorno(this.Name, Convert.ToInt32(dtPedido.Rows[0]["pedido"]), Empresa, id_caixa_lancado);

                /*
                 * Tentativa de recarregar o controle principal, caso não atualiza na gaveta do controle Pedido o botão estornado não fica "ON"
                 * zuado, mas ficava a opção de estornar o pedido que já tinha sido estornado.
                 */
                try
                {
                    // Both toggles are queued with BeginInvoke, so they run in order after the
                    // current handler returns: disabled first, then enabled again. BeginInvoke
                    // throws when the window handle does not exist, and the catch then toggles
                    // Enabled directly.
                    this.BeginInvoke((MethodInvoker)delegate ()
                        {
                            /*
                             * Desabilitar e habilitar a tela
                             * Arrumado para atualizar o menu dos botões após o estorno
                             */
                            this.Enabled = false;
                        });
                    this.BeginInvoke((MethodInvoker)delegate ()
                        {
                            this.Enabled = true;
                        });
                }
                catch
                {
                    /*
                    * Desabilitar e habilitar a tela
                    */
                    this.Enabled = false;
                    this.Enabled = true;
                }


                /*
                 * Não seja burro de mudar em!
                 */
                aut_fechar_tela = true;
                /*
                 * Como agora ele fica aberto, esse later indica o fechamento da tela automaticamente
                 */
                try
                {
                    // Close is queued after the two toggles, so it runs once they finish.
                    // aut_fechar_tela is set before this, so it is already true when the close
                    // happens.
                    this.BeginInvoke((MethodInvoker)delegate ()
                        {
                            Close();
                        });
                }
                catch
                {
                    try
                    {
                        // Used when queuing fails: the form closes immediately, and any exception
                        // from that is ignored.
                        Close();
                    }
                    catch
                    {
                    }
                }
                /*
                 * fim da rotina que estorna o pedido.
                 */                
            }
            else
                MessageBox.Show("Não foi possível estornar pois o pedido está em uso e o sistema não conseguiu retirar do uso! Tente novamente!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Does anything only when Verifica_Aberto reports Ge_23_23 as open. Any exception, from
        /// that check or from the calls below, is swallowed.
        /// </summary>
        public void EstornoConcluido()
        {
            try
            {
                /*
                 * caso aberto, já atualiza o controle principal
                 */
                if (Verifica_Aberto("Ge_23_23"))
                {
                    // chamada_nota and PEDIDO are true only while txtPedido_Validating runs, and
                    // PedidoNumero is reset to 0 before that call.
                    financeiro.Ge_23_23.ge_23_00.chamada_nota = true;
                    financeiro.Ge_23_23.ge_23_00.PEDIDO = true;
                    financeiro.Ge_23_23.ge_23_00.PedidoNumero = 0;
                    // The validation handler is called directly with a new CancelEventArgs, so any
                    // Cancel it sets is ignored.
                    financeiro.Ge_23_23.ge_23_00.txtPedido_Validating(financeiro.Ge_23_23.ge_23_00.txtPedido, new CancelEventArgs());
                    financeiro.Ge_23_23.ge_23_00.PEDIDO = false;
                    financeiro.Ge_23_23.ge_23_00.chamada_nota = false;
                }
            }
            catch { }
        }
    }
}
