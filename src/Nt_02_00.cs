/*
 * Loads a sales order, or the fiscal note already saved for it, into the Nt_02_00 note form and
 * sets up every panel for issuing, viewing, reversing or cancelling it. CarregarPedidoCompleto
 * checks the typed number, lets CarregarPedido fill dtPedido, runs four loaders, and then branches
 * on whether dtNota holds a saved note and whether that note was reversed. It then fills emitter,
 * recipient and carrier data, rebuilds item tax fields, restores extra note records stored by
 * sequence number, and prepares the instalments. Many form fields are shared with the helpers it
 * calls, so the order of steps matters. Any exception resets the form and, when its message is not
 * empty, logs and shows it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;
using System.Net.Mail;
using System.IO;
using System.Xml;
using padrao;
using System.Xml.Linq;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using Parallel = System.Threading.Tasks.Parallel;
using ParallelOptions = System.Threading.Tasks.ParallelOptions;
using TaskScheduler = System.Threading.Tasks.TaskScheduler;
using Newtonsoft.Json.Linq;
using static System.Windows.Forms.AxHost;

namespace nota
{
    public partial class Nt_02_00 : Form
    {
        /// <summary>
        /// tipo 0 loads by the order number in txtPedido and any other value loads by the note
        /// number in txtNota; serieSAT is only handed on to CarregarPedido. The method returns
        /// early with no message when CarregarPedido reports false or the user declines to release
        /// an order in use. In one path it calls itself again with tipo 0 after saving a document
        /// recovered from a relation file.
        /// </summary>
        public void CarregarPedidoCompleto(int tipo, string serieSAT)
        {
            // Every failure below, including the deliberate throws with an empty message, lands in
            // the final catch, which clears the form. Because that catch logs and shows only
            // non-empty messages, throwing an empty message works as a silent abort.
            try
            {
                // Set later when the client's country is not Brazil; at the end it decides whether
                // the import tab, manual calculations and import-tax columns are offered.
                bool exterior = false;
                lblNotaCancelada.Visible = false;

                // Per-load state is reset first so values from a previously loaded order cannot
                // carry over. nfe is recreated with the layout string shown, and the running
                // weight total restarts at zero.
                assinaturaQRCodeTeste = "";
                nfe = new nota_eletronica("3.10");
                total_peso = 0;

                // The linha and coluna columns of the items grid start hidden on every load.
                linhaDataGridViewTextBoxColumn.Visible = false;
                colunaDataGridViewTextBoxColumn.Visible = false;

                // The temp folder under nota_eletronica\envio is deleted with its contents before
                // each load. Any error, for example the folder not existing, is swallowed so
                // loading continues.
                try { Directory.Delete(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\envio\\temp\\", true); }
                catch { }

                // When the order screen ge_23_00 shows its release button, the order is held
                // there. Answering Yes releases it through that screen's click handler; No returns
                // at once, leaving the form as it was. Any exception from reaching that screen is
                // ignored and loading continues.
                try
                {
                    if (ge_23_00.btnLiberaPedido.Visible)
                    {
                        if (DialogResult.Yes == MessageBox.Show("O pedido está em uso, deseja liberá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ge_23_00.btnLiberaPedido_Click(new object(), new EventArgs());
                        }
                        else
                            return;
                    }
                }
                catch { }

                // Receives the product code of every note item during the pass over dsNotas
                // further down.
                List<string> codigo_relatorio = new List<string>();
                // Becomes true only when a saved note that was not reversed is being viewed. It
                // then routes the end of the method to protocol checking and the monitoring tab
                // instead of the normal issuing defaults.
                bool viaFinanceiro = false;
                // All seven flags are set, so every table and field is cleared before the new
                // order is read.
                LimpaDados(true, true, true, true, true, true, true);

                // Validation before any query. For tipo 0 an empty box aborts silently, and a box
                // holding "0" is cleared and also aborts silently; a negative number gives a
                // visible message. Text that is not a number makes Convert.ToInt32 throw a
                // FormatException, whose message the final catch shows.
                if (tipo == 0)
                {
                    if (string.IsNullOrEmpty(txtPedido.Text.Trim()))
                        throw new Exception("");
                    else
                    {
                        if (txtPedido.Text.Trim() == "0")
                        {
                            txtPedido.Clear();
                            throw new Exception("");
                        }
                        if (Convert.ToInt32(txtPedido.Text.Trim()) <= 0)
                            throw new Exception("Número do pedido inválido!");
                    }
                }
                else
                {
                    // Note lookups check only for emptiness and non-positive numbers; non-numeric
                    // text takes the same FormatException path as above.
                    if (string.IsNullOrEmpty(txtNota.Text.Trim()))
                        throw new Exception("");
                    else
                    {
                        if (Convert.ToInt32(txtNota.Text.Trim()) <= 0)
                            throw new Exception("Número da nota inválido!");
                    }
                }

                // Everything after this reads dtPedido. A false result from CarregarPedido ends
                // the load here with no message and no reset.
                bool carregar = CarregarPedido(tipo, serieSAT);

                if (!carregar)
                    return;

                // True when the order or its note is closed. It is first taken from the order's
                // status and recomputed later from the saved note's status when a note exists.
                bool fNota = false;

                // An empty dtPedido means no order matched, and the box is focused and selected
                // for a new try. Users whose TipoUsuario is not 2 and who have a salesperson
                // configured also get the salesperson hint appended to the error.
                if (dtPedido.Rows.Count == 0)
                {
                    nota_fechada = false;
                    btnGerarNFe.Enabled = false;
                    btnTestarSAT.Enabled = false;
                    EsconderMostrarPaineisNota(false);
                    txtPedido.Focus();
                    txtPedido.SelectAll();

                    string erro = "";

                    if (Mestre.Ge_00_00.mestre.TipoUsuario != 2 && Mestre.Ge_00_00.mestre.configUsuario.Vendedor > 0)
                    {
                        erro = "Verifique se o pedido foi feito com o mesmo vendedor que entrou no sistema.";
                    }

                    throw new Exception("Número de Pedido não encontrado! " + erro);
                }

                // Maps modelo_nota 9, 21 and 22 to search-combo indexes 0, 1 and 2; any other
                // value leaves the combo unchanged. The handler is called directly afterwards
                // because assigning the same SelectedIndex again does not raise
                // SelectedIndexChanged.
                if (Convert.ToInt32(dtPedido.Rows[0]["modelo_nota"]) == 9)
                    cbModeloPesquisa.SelectedIndex = 0;
                else if (Convert.ToInt32(dtPedido.Rows[0]["modelo_nota"]) == 21)
                    cbModeloPesquisa.SelectedIndex = 1;
                else if (Convert.ToInt32(dtPedido.Rows[0]["modelo_nota"]) == 22)
                    cbModeloPesquisa.SelectedIndex = 2;
                
                cbModeloPesquisa_SelectedIndexChanged(cbModeloPesquisa, new EventArgs());

                valor_troco = Convert.ToDouble(dtPedido.Rows[0]["valor_troco"]);

                // A null status leaves fNota false and changes nothing here. Status false marks
                // the order as already closed: panels are shown, generation and SAT test are
                // disabled, and fNota and nota_fechada are set. Status true shows the panels with
                // fNota false.
                if (dtPedido.Rows[0]["status"] != DBNull.Value)
                {
                    if (!Convert.ToBoolean(dtPedido.Rows[0]["status"]))
                    {
                        EsconderMostrarPaineisNota(true);
                        btnGerarNFe.Enabled = false;
                        btnTestarSAT.Enabled = false;
                        fNota = true;
                        nota_fechada = true;
                    }
                    else
                    {
                        EsconderMostrarPaineisNota(true);
                        fNota = false;
                    }
                }

                // For orders not closed, situacao_pedido false means the order is still open. If
                // Verifica_Aberto finds Ge_23_23 and its order screen holds this same order with
                // the close button enabled, the user may close it there, after which the load
                // aborts silently and must be repeated, or refuse and get an error. In every other
                // case the load fails with the close-the-order message.
                if (!fNota)
                {
                    if (!Convert.ToBoolean(dtPedido.Rows[0]["situacao_pedido"]))
                    {
                        if (Verifica_Aberto("Ge_23_23"))
                        {
                            if (txtPedido.Text == financeiro.Ge_23_23.ge_23_00.txtPedido.Text && financeiro.Ge_23_23.ge_23_00.btnFechaPedido.Enabled)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Pedido Aberto! Deseja fechá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    financeiro.Ge_23_23.ge_23_00.btnFechaPedido_Click(new object(), new EventArgs());
                                    throw new Exception("");
                                }
                                else
                                {
                                    throw new Exception("Não é possível gerar a nota com o pedido aberto! Feche-o primeiro!");
                                }
                            }
                            else
                            {
                                throw new Exception("Pedido Aberto! Feche o pedido para continuar!");
                            }
                        }
                        else
                        {
                            throw new Exception("Pedido Aberto! Feche o pedido para continuar!");
                        }
                    }
                    else
                    {
                        // An order that is finished but not closed: panels are shown while
                        // generation stays off and nota_fechada is false; the branches below
                        // decide whether the buttons come back.
                        EsconderMostrarPaineisNota(true);

                        btnGerarNFe.Enabled = false;
                        btnTestarSAT.Enabled = false;
                        nota_fechada = false;
                    }
                }

                // A positive nota column means a note number already exists for the order. It goes
                // into both note boxes and numero_nota, and for note lookups (tipo 1) the order
                // number is written back to txtPedido. Empty carrier ids are normalised to "0" so
                // Convert.ToInt32 does not fail, and transportadora_id comes from the note's own
                // carrier column.
                if (Convert.ToInt32(dtPedido.Rows[0]["nota"]) > 0)
                {
                    possui_nota = true;
                    txtNota.Text = dtPedido.Rows[0]["nota"].ToString();
                    txtNNota.Text = dtPedido.Rows[0]["nota"].ToString();
                    numero_nota = Convert.ToInt32(dtPedido.Rows[0]["nota"]);
                    txtSerieSat.Text = dtPedido.Rows[0]["serie_sat"].ToString();

                    if (tipo == 1)
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();

                    dtPedido.Rows[0]["transportadora_id_nota"] = string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id_nota"].ToString()) ? "0" : dtPedido.Rows[0]["transportadora_id_nota"].ToString();
                    dtPedido.Rows[0]["transportadora_id"] = string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id"].ToString()) ? "0" : dtPedido.Rows[0]["transportadora_id"].ToString();

                    transportadora_id = Convert.ToInt32(dtPedido.Rows[0]["transportadora_id_nota"]);
                }
                else
                {
                    // Without a note number the counters are zeroed and the note's carrier column
                    // is seeded from the order's carrier, or "0" when empty; an order with carrier
                    // 57 and no note therefore gets transportadora_id 57.
                    possui_nota = false;
                    txtNota.Text = "0";
                    txtNNota.Text = "0";
                    numero_nota = 0;
                    dtPedido.Rows[0]["transportadora_id_nota"] = string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id"].ToString()) ? "0" : dtPedido.Rows[0]["transportadora_id"].ToString();
                    transportadora_id = Convert.ToInt32(dtPedido.Rows[0]["transportadora_id_nota"]);
                }

                // Each dtPedido row carries its own due date. The order counts as a_prazo as soon
                // as any row is due after today: due dates of today and next month give true, a
                // single due date of today gives false.
                a_prazo = false;

                for (int a = 0; a < dtPedido.Rows.Count; a++)
                {
                    if (Convert.ToDateTime(dtPedido.Rows[a]["vencimento"]) > DateTime.Today)
                    {
                        a_prazo = true;
                        break;
                    }
                }

                // Sets the issuing model, usage and search defaults plus MontaNFe.modelo_documento
                // from modelo_nota. For 9 the usage is 6; for 21 and 22 the usage equals the
                // model. Any other value leaves all of them as they were.
                if (dtPedido.Rows[0]["modelo_nota"].ToString() == "9")
                {
                    cbModelo.SelectedIndex = 0;
                    def_modelo_nota = 9;
                    def_uso_nota = 6;
                    def_modelo_nota_pesquisa = 9;
                    def_uso_pesquisa = 6;
                    MontaNFe.modelo_documento = def_modelo_nota_pesquisa;
                }
                else if (dtPedido.Rows[0]["modelo_nota"].ToString() == "21")
                {
                    cbModelo.SelectedIndex = 1;
                    def_modelo_nota = 21;
                    def_uso_nota = 21;
                    def_modelo_nota_pesquisa = 21;
                    def_uso_pesquisa = 21;
                    MontaNFe.modelo_documento = def_modelo_nota_pesquisa;
                }
                else if (dtPedido.Rows[0]["modelo_nota"].ToString() == "22")
                {
                    cbModelo.SelectedIndex = 2;
                    def_modelo_nota = 22;
                    def_uso_nota = 22;
                    def_modelo_nota_pesquisa = 22;
                    def_uso_pesquisa = 22;
                    MontaNFe.modelo_documento = def_modelo_nota_pesquisa;
                }

                // The scheduler taken from the current synchronization context makes the four
                // loaders run on the UI thread, so they may touch controls and form tables.
                // Parallel.Invoke returns only after all four have finished, so every table they
                // fill is complete before the code below reads it.
                var opcoes = new ParallelOptions();
                opcoes.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                Parallel.Invoke(
                    opcoes,
                    () => new Action(CarregarPedidoItem)(),
                    () => new Action(CarregaDiversos)(),
                    () => new Action(CarregarNota)(),
                    () => new Action(CarregaTabelasNota)());

                // The top panels of the financial and items areas are enabled before the branch
                // below, which disables them again when a note is only being viewed.
                pnTopoFinanceiro.Enabled = true;
                pnTopoItensNota.Enabled = true;

                // A row in dtNota means a note was saved for this order. Its 44-digit access key
                // holds the eight-digit numeric code starting at index 35, after state,
                // year-month, CNPJ, model, series, number and emission type, so the saved code is
                // reused instead of drawing a new one.
                if (dtNota.Rows.Count > 0)
                {
                    codigo_numerico = dtNota.Rows[0]["nfe_chave_acesso"].ToString().Substring(35, 8);

                    // estornada drives the reissue handling below, and fNota is recomputed as the
                    // inverse of the saved note's status.
                    nota_estornada = Convert.ToBoolean(dtNota.Rows[0]["estornada"]);
                    fNota = !Convert.ToBoolean(dtNota.Rows[0]["status"]);
                    chave_acesso = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
                    btnChave.Enabled = true;
                    protocolo = dtNota.Rows[0]["protocolo_nfe"].ToString();
                    txtCFOP.Text = dtNota.Rows[0]["cfop"].ToString();
                    lblDescNatOperacao.Text = dtNota.Rows[0]["descricao_cfop"].ToString();
                    dtDataSaida.Value = Convert.ToDateTime(dtNota.Rows[0]["data_saida"]);
                    dtEmissao.Value = Convert.ToDateTime(dtNota.Rows[0]["data_emissao"]);
                    // For a saved note the document model comes from def_modelo_nota, replacing
                    // the search model set earlier.
                    MontaNFe.modelo_documento = def_modelo_nota;

                    // destino false sends the note to expense accounts: MontadtDespesas builds
                    // that table, the debit option is chosen and the expense column is shown.
                    // destino true selects the stock option instead.
                    if (!Convert.ToBoolean(dtNota.Rows[0]["destino"]))
                        MontadtDespesas();

                    // The transport and volume data saved with the note replace the order's values
                    // in dtPedido's first row, so the form shows what was actually issued rather
                    // than what the order held.
                    dtPedido.Rows[0]["frete_por_conta"] = dtNota.Rows[0]["frete_por_conta"];
                    dtPedido.Rows[0]["placa_veiculo"] = dtNota.Rows[0]["placa_veiculo"];
                    dtPedido.Rows[0]["especie"] = dtNota.Rows[0]["especie"];
                    dtPedido.Rows[0]["marca"] = dtNota.Rows[0]["marca"];
                    dtPedido.Rows[0]["numero"] = dtNota.Rows[0]["numero"];
                    dtPedido.Rows[0]["quantidade"] = dtNota.Rows[0]["quantidade"];
                    dtPedido.Rows[0]["peso_bruto"] = dtNota.Rows[0]["peso_bruto"];
                    dtPedido.Rows[0]["peso_liquido"] = dtNota.Rows[0]["peso_liquido"];
                    dtPedido.Rows[0]["uf_veiculo"] = dtNota.Rows[0]["uf_veiculo"];

                    if (Convert.ToBoolean(dtNota.Rows[0]["destino"]))
                    {
                        rbEstoque.Checked = true;
                    }
                    else
                    {
                        rbDebito.Checked = true;
                        colDespesa.Visible = true;
                    }

                    // Three cases follow: a reversed note that is closed, a reversed note still
                    // open, and an active note that can only be viewed, reversed or cancelled.
                    if (nota_estornada && fNota)
                    {
                        // For model 22 a reversed and closed document cannot be issued again:
                        // editing tabs are removed, every panel on pnFundo is disabled and a
                        // centred label shows the cancelled number. Centring example: a 1000-pixel
                        // form and a 200-pixel label give Left 500 − 100 = 400.
                        if (def_modelo_nota == 22)
                        {
                            tabMae.TabPages.Remove(tabOutros);
                            tabMae.TabPages.Remove(tabImportacao);
                            tabMae.TabPages.Remove(tabPreview);
                            tabMae.TabPages.Remove(tabXML);

                            foreach (Control ctrl in pnFundo.Controls)
                            {
                                if (ctrl is Panel)
                                    ctrl.Enabled = false;
                            }
                            btnGerarNFe.Text = "Gerar CF-e";
                            btnGerarNFe.Enabled = false;
                            btnTestarSAT.Enabled = false;
                            lblNotaCancelada.Visible = true;
                            lblNotaCancelada.Text = "CUPOM CANCELADO("+dtNota.Rows[0]["numero"].ToString()+")";
                            lblNotaCancelada.Location = new Point(this.Width /2 - lblNotaCancelada.Width/2, this.Height/2 - lblNotaCancelada.Height/2);
                        }
                        else
                        {
                            // For other models a reversed note may be issued again. Missing tabs
                            // are added back, with Contains checks so none is added twice, panels
                            // are enabled, the import and export groups of nt_02_30 are unlocked
                            // and the emission date is reset to now.
                            if (!tabMae.Contains(tabOutros))
                                tabMae.TabPages.Add(tabOutros);

                            if (!tabMae.Contains(tabImportacao))
                                tabMae.TabPages.Add(tabImportacao);

                            if (!tabMae.Contains(tabPreview))
                                tabMae.TabPages.Add(tabPreview);

                            if (!tabMae.Contains(tabXML))
                                tabMae.TabPages.Add(tabXML);

                            if (!tabMae.Contains(tabMonitoracao))
                                tabMae.TabPages.Add(tabMonitoracao);

                            if (!tabMae.Contains(tabConfig))
                                tabMae.TabPages.Add(tabConfig);
                            lblNotaCancelada.Visible = false;

                            foreach (Control ctrl in pnFundo.Controls)
                            {
                                if (ctrl is Panel)
                                    ctrl.Enabled = true;
                            }

                            if (nota_estornada)
                            {
                                nt_02_30.gpDI.Enabled = true;
                                nt_02_30.gpExportacao.Enabled = true;
                                nt_02_30.gpValoresImportacao.Enabled = true;
                                nt_02_30.pnExportTopo.Enabled = true;
                                nt_02_30.pnTopoImport.Enabled = true;

                                dtEmissao.Value = DateTime.Now;
                            }

                            // The button caption follows the model combo's text; a text matching
                            // none of the three keeps the previous caption.
                            if (cbModelo.Text == "NF-e")
                                btnGerarNFe.Text = "Gerar NF-e";
                            else if (cbModelo.Text == "NFC-e")
                                btnGerarNFe.Text = "Gerar NFC-e";
                            else if (cbModelo.Text == "CF-e")
                                btnGerarNFe.Text = "Gerar CF-e";

                            // Image 0 of imageList2 goes with every generate caption in this
                            // method; images 1 and 2 go with reversal and cancellation.
                            btnGerarNFe.Image = imageList2.Images[0];
                            btnGerarNFe.Enabled = true;

                            btnTestarSAT.Enabled = true;


                        }
                    }
                    else if (nota_estornada)
                    {
                        // A reversed note that is not closed gets the same reissue setup as above
                        // for every model, including the emission-date reset.
                        if (!tabMae.Contains(tabOutros))
                            tabMae.TabPages.Add(tabOutros);

                        if (!tabMae.Contains(tabImportacao))
                            tabMae.TabPages.Add(tabImportacao);

                        if (!tabMae.Contains(tabPreview))
                            tabMae.TabPages.Add(tabPreview);

                        if (!tabMae.Contains(tabXML))
                            tabMae.TabPages.Add(tabXML);

                        if (!tabMae.Contains(tabMonitoracao))
                            tabMae.TabPages.Add(tabMonitoracao);

                        if (!tabMae.Contains(tabConfig))
                            tabMae.TabPages.Add(tabConfig);
                        lblNotaCancelada.Visible = false; foreach (Control ctrl in pnFundo.Controls)
                        {
                            if (ctrl is Panel)
                                ctrl.Enabled = true;
                        }

                        if (nota_estornada)
                        {
                            nt_02_30.gpDI.Enabled = true;
                            nt_02_30.gpExportacao.Enabled = true;
                            nt_02_30.gpValoresImportacao.Enabled = true;
                            nt_02_30.pnExportTopo.Enabled = true;
                            nt_02_30.pnTopoImport.Enabled = true;

                            dtEmissao.Value = DateTime.Now;
                        }

                        if (cbModelo.Text == "NF-e")
                            btnGerarNFe.Text = "Gerar NF-e";
                        else if (cbModelo.Text == "NFC-e")
                            btnGerarNFe.Text = "Gerar NFC-e";
                        else if (cbModelo.Text == "CF-e")
                            btnGerarNFe.Text = "Gerar CF-e";

                        btnGerarNFe.Image = imageList2.Images[0];
                        btnGerarNFe.Enabled = true;

                        btnTestarSAT.Enabled = true;
                    }
                    else
                    {
                        // An active note that was not reversed: editing tabs are removed except
                        // monitoring, viaFinanceiro is set, every panel is disabled and only the
                        // billing and items panels are re-enabled with a read-only grid and locked
                        // top panels, so data can be viewed but not changed.
                        tabMae.TabPages.Remove(tabOutros);
                        tabMae.TabPages.Remove(tabImportacao);
                        tabMae.TabPages.Remove(tabPreview);
                        tabMae.TabPages.Remove(tabXML);
                        
                        if (!tabMae.Contains(tabMonitoracao))
                            tabMae.TabPages.Add(tabMonitoracao);
                        
                        tabMae.TabPages.Remove(tabConfig);

                        if (!nota_estornada)
                            viaFinanceiro = true;

                        foreach (Control ctrl in pnFundo.Controls)
                        {
                            if (ctrl is Panel)
                                ctrl.Enabled = false;
                        }

                        pnFaturamento.Enabled = true;
                        pnTopoFinanceiro.Enabled = false;
                        pnItens.Enabled = true;
                        pnTopoItensNota.Enabled = false;
                        gridItensNota.ReadOnly = true;
                        nt_02_30.gpDI.Enabled = false;
                        nt_02_30.gpExportacao.Enabled = false;
                        nt_02_30.gpValoresImportacao.Enabled = false;
                        nt_02_30.pnExportTopo.Enabled = false;
                        nt_02_30.pnTopoImport.Enabled = false;

                        // CarregarNotaItem is called only in this view-only branch, after the
                        // panels are locked.
                        CarregarNotaItem();

                        // Without an authorisation protocol the button offers reversal with image
                        // 1, or, when the model text is CF-e, cancellation with image 2 and the
                        // SAT test turned off. With a protocol both buttons are disabled.
                        if (string.IsNullOrEmpty(protocolo))
                        {
                            btnTestarSAT.Enabled = true;

                            if (cbModelo.Text != "CF-e")
                            {
                                btnGerarNFe.Text = "Estornar " + cbModelo.Text;
                                btnGerarNFe.Image = imageList2.Images[1];
                            }
                            else
                            {
                                btnGerarNFe.Text = "Cancelar " + cbModelo.Text;
                                btnGerarNFe.Image = imageList2.Images[2];
                                btnTestarSAT.Enabled = false;
                            }

                            btnGerarNFe.Enabled = true;
                        }
                        else
                        {
                            btnGerarNFe.Enabled = false;
                            btnTestarSAT.Enabled = false;
                        }
                    }
                }
                else
                {
                    // No saved note yet, so a fresh eight-digit numeric code is drawn: four
                    // cryptographic random bytes become an unsigned integer, reduced modulo
                    // 99999999 and left-padded with zeros. For example 123456789 gives 23456790,
                    // and 4321 gives 00004321.
                    byte[] bytesAleatorios = new byte[4];
                    using (RandomNumberGenerator gerador = RandomNumberGenerator.Create())
                        gerador.GetBytes(bytesAleatorios);
                    codigo_numerico = (BitConverter.ToUInt32(bytesAleatorios, 0) % 99999999).ToString().PadLeft(8, '0');
                    // The Outros and Importacao tabs are offered only when the master user's Tipo
                    // is not 22; preview, XML, monitoring and configuration tabs are added back
                    // whenever missing.
                    if (Mestre.Ge_00_00.mestre.Tipo != 22)
                    {
                        if (!tabMae.Contains(tabOutros))
                            tabMae.TabPages.Add(tabOutros);

                        if (!tabMae.Contains(tabImportacao))
                            tabMae.TabPages.Add(tabImportacao);
                    }
                    if (!tabMae.Contains(tabPreview))
                        tabMae.TabPages.Add(tabPreview);

                    if (!tabMae.Contains(tabXML))
                        tabMae.TabPages.Add(tabXML);
                    
                    if (!tabMae.Contains(tabMonitoracao))
                        tabMae.TabPages.Add(tabMonitoracao);
                    
                    if (!tabMae.Contains(tabConfig))
                        tabMae.TabPages.Add(tabConfig);

                    // A new note is fully editable: panels enabled, generate and test buttons on,
                    // stock destination chosen, expense column hidden and the import and export
                    // groups of nt_02_30 unlocked.
                    foreach (Control ctrl in pnFundo.Controls)
                    {
                        if (ctrl is Panel)
                            ctrl.Enabled = true;
                    }

                    if (cbModelo.Text == "NF-e")
                        btnGerarNFe.Text = "Gerar NF-e";
                    else if (cbModelo.Text == "NFC-e")
                        btnGerarNFe.Text = "Gerar NFC-e";
                    else if (cbModelo.Text == "CF-e")
                        btnGerarNFe.Text = "Gerar CF-e";

                    btnGerarNFe.Image = imageList2.Images[0];
                    btnGerarNFe.Enabled = true;
                    btnTestarSAT.Enabled = true;

                    rbEstoque.Checked = true;
                    colDespesa.Visible = false;

                    nt_02_30.gpDI.Enabled = true;
                    nt_02_30.gpExportacao.Enabled = true;
                    nt_02_30.gpValoresImportacao.Enabled = true;
                    nt_02_30.pnExportTopo.Enabled = true;
                    nt_02_30.pnTopoImport.Enabled = true;
                }

                // The address-type combo lists, in the fixed order 1 to 5, only the types for
                // which dtDiversos holds a row for this client. Rows for types 1 and 3, for
                // instance, give PRÓPRIO then ENTREGA.
                cbTipoEndereco.Items.Clear();

                for (int z = 1; z < 6; z++)
                {
                    DataRow[] dr = dtDiversos.Select("record_id = " + dtPedido.Rows[0]["diversos_id"].ToString() + " AND tipo_endereco = " + z.ToString());

                    if (dr.Length > 0)
                    {
                        switch (dr[0]["tipo_endereco"].ToString())
                        {
                            case "1":
                                {
                                    cbTipoEndereco.Items.Add("PRÓPRIO");
                                    break;
                                }
                            case "2":
                                {
                                    cbTipoEndereco.Items.Add("COBRANÇA");
                                    break;
                                }
                            case "3":
                                {
                                    cbTipoEndereco.Items.Add("ENTREGA");
                                    break;
                                }
                            case "4":
                                {
                                    cbTipoEndereco.Items.Add("FATURAMENTO");
                                    break;
                                }
                            case "5":
                                {
                                    cbTipoEndereco.Items.Add("RETIRADA");
                                    break;
                                }
                        }
                    }
                }

                cbTipoEndereco.Enabled = true;

                // One pass over the note items collects report codes, distinct CFOPs, distinct
                // non-empty FCI values and the classification codes: NCM for goods and NBS for
                // items of tipo_produto 3. Codes are wrapped in quotes with apostrophes doubled,
                // ready for the SQL IN list built later. An empty conta_despesa is set to 0.
                for (int y = 0; y < dsNotas.Rows.Count; y++)
                {
                    codigo_relatorio.Add(dsNotas.Rows[y]["codigo"].ToString());
                    if (!cfops_nota.Contains(dsNotas.Rows[y]["cfo"].ToString()))
                        cfops_nota.Add(dsNotas.Rows[y]["cfo"].ToString());

                    if (dsNotas.Rows[y]["tipo_produto"].ToString() != "3")
                    {
                        if (!ncms_nota.Contains(dsNotas.Rows[y]["ncm"].ToString()))
                        {
                            if (!string.IsNullOrEmpty(dsNotas.Rows[y]["ncm"].ToString().Trim()))
                                ncms_nota.Add("'" + dsNotas.Rows[y]["ncm"].ToString().Replace("'", "''") + "'");
                        }
                    }
                    else
                    {
                        if (!ncms_nota.Contains(dsNotas.Rows[y]["nbs"].ToString()))
                        {
                            if (!string.IsNullOrEmpty(dsNotas.Rows[y]["nbs"].ToString().Trim()))
                                ncms_nota.Add("'" + dsNotas.Rows[y]["nbs"].ToString().Replace("'", "''") + "'");
                        }
                    }

                    if (!fcis_nota.Contains(dsNotas.Rows[y]["fci"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(dsNotas.Rows[y]["fci"].ToString().Trim()))
                            fcis_nota.Add(dsNotas.Rows[y]["fci"].ToString());
                    }

                    if (string.IsNullOrEmpty(dsNotas.Rows[y]["conta_despesa"].ToString()))
                        dsNotas.Rows[y]["conta_despesa"] = 0;
                }

                // The emitter row is found by company id, the client by the order's diversos_id
                // and the carrier by transportadora_id as set above. transportadora_id is then
                // reset from the order's carrier column, and reset again from the carrier row when
                // one is found.
                drEmitente = dtDiversos.Select("record_id = " + Empresa.ToString());
                drCliente = dtDiversos.Select("record_id = " + dtPedido.Rows[0]["diversos_id"].ToString());
                drTransportadora = dtDiversos.Select("record_id = " + transportadora_id.ToString());
                cliente_id = Convert.ToInt32(dtPedido.Rows[0]["diversos_id"]);
                transportadora_id = Convert.ToInt32(string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id"].ToString()) ? "0" : dtPedido.Rows[0]["transportadora_id"].ToString());

                // Emitter labels are filled only when the company row exists. Names and addresses
                // pass through VerificaTamanho with 59 and through the accent and
                // special-character helpers; the emitter's state also becomes the export
                // embarkation UF.
                if (drEmitente.Length > 0)
                {
                    lblCNPJEmitente.Text = utilitarios.RetornaMascaraCPFCNPJ(drEmitente[0]["cgc_cic"].ToString());
                    lblIEEmitente.Text = string.IsNullOrEmpty(drEmitente[0]["inscricao_estadual"].ToString()) ? "ISENTO" : drEmitente[0]["inscricao_estadual"].ToString();
                    lblRazaoEmitente.Text = utilitarios.RemoverCaracteresEspeciais2(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["nome"].ToString(), 59)));
                    lblCEPEmitente.Text = utilitarios.RetornaMascaraCep(drEmitente[0]["cep"].ToString());
                    lblEnderecoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["endereco"].ToString(),59)));
                    lblNumeroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(drEmitente[0]["numero_imovel"].ToString()));
                    lblBairroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["bairro"].ToString(),59)));
                    lblCidadeEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(drEmitente[0]["cidade"].ToString()));
                    lblUFEmitente.Text = drEmitente[0]["estado"].ToString();
                    lblComplementoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["complemento"].ToString(), 59)));

                    Nt_02_30.nt_02_30.cbUfEmbarqueExp.Text = drEmitente[0]["estado"].ToString();
                    codigo_municipio_emitente = drEmitente[0]["codigo_municipio"].ToString();
                }

                // A CNPJ/CPF passed in through cnpj_cfp_enviado takes priority over the order's.
                // An IE with no digits is shown as ISENTO. A missing client row aborts the whole
                // load with the linking message at the end of this block.
                if (drCliente.Length > 0)
                {
                    if (!string.IsNullOrEmpty(cnpj_cfp_enviado))
                    {
                        txtCNPJDestinatario.Text = cnpj_cfp_enviado;
                    }
                    else
                        txtCNPJDestinatario.Text = dtPedido.Rows[0]["cnpj_cic"].ToString();

                    txtIEDest.Text = string.IsNullOrEmpty(utilitarios.RetornaNumeros(drCliente[0]["inscricao_estadual"].ToString())) ? "ISENTO" : utilitarios.RetornaNumeros(drCliente[0]["inscricao_estadual"].ToString());
                    txtInscricaoMunicipal.Text = utilitarios.RetornaNumeros(drCliente[0]["inscricao_municipal"].ToString());
                    txtSuframa.Text = utilitarios.RetornaNumeros(drCliente[0]["suframa"].ToString());

                    txtEmailEnvio.Text = drCliente[0]["email_nfe"].ToString().Trim();
                    txtRazaoDestinatario.Text = utilitarios.RemoverCaracteresEspeciais2(utilitarios.RemoverAcentos(VerificaTamanho(dtPedido.Rows[0]["nome_cliente"].ToString(), 59)));
                    txtCEPDestinatario.Text = utilitarios.RetornaNumeros(drCliente[0]["cep"].ToString());
                    txtEnderecoDestinatario.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["endereco"].ToString(), 59)));
                    txtBairroDestinatario.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["bairro"].ToString(), 59)));
                    cbPaisDestinatario.Text = drCliente[0]["pais"].ToString();
                    cbPaisISSQN.Text = drCliente[0]["pais"].ToString();
                    cbUFDestinatario.Text = drCliente[0]["estado"].ToString();
                    cbEstadoISSQN.Text = drCliente[0]["estado"].ToString();
                    txtComplementoDestinatario.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["complemento"].ToString(), 59)));
                    txtNumeroDestinatario.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(drCliente[0]["numero_imovel"].ToString()));

                    // For model 9 the final-consumer box is ticked only when the configured
                    // default CFOP is in monta_nfe.cfops_venda; every other model ticks it
                    // unconditionally.
                    if (def_modelo_nota == 9)
                    {
                        if (!Mestre.classes.monta_nfe.cfops_venda.Contains(Convert.ToInt32(Configuracoes.Cfop_padrao)))
                            ckConsumidorFinal.Checked = false;
                        else
                            ckConsumidorFinal.Checked = true;
                    }
                    else
                    {
                        ckConsumidorFinal.Checked = true;
                    }

                    // The city combo holds just the client's city, selected at index 0.
                    cbCidadeDestinatario.Items.Clear();
                    cbCidadeDestinatario.Items.Add(drCliente[0]["cidade"].ToString());
                    cbCidadeDestinatario.SelectedIndex = 0;

                    // Eleven digits in cgc_cic mark a CPF: IE is shown only for atividade_id "9",
                    // relabelled for rural producers, and municipal registration and Suframa are
                    // hidden. Any other length shows IE and municipal fields, with the Suframa box
                    // only for model 9.
                    if (utilitarios.RetornaNumeros(drCliente[0]["cgc_cic"].ToString()).Length == 11)
                    {
                        if (drCliente[0]["atividade_id"].ToString() == "9")
                        {
                            txtIEDest.Visible = true;
                            label23.Visible = true;
                            label23.Text = "I.E. Prod. Rural";
                        }
                        else
                        {
                            label23.Visible = false;
                            txtIEDest.Visible = false;
                            label23.Text = "I.E.";
                        }
                        txtSuframa.Visible = false;
                        txtInscricaoMunicipal.Visible = false;
                        lblIM.Visible = false;
                        lblSuframa.Visible = false;
                    }
                    else
                    {
                        label23.Visible = true;
                        txtIEDest.Visible = true;
                        label23.Text = "I.E.";
                        txtIEDest.Visible = true;
                        if (def_modelo_nota == 9)
                            txtSuframa.Visible = true;
                        txtInscricaoMunicipal.Visible = true;
                        lblIM.Visible = true;
                        lblSuframa.Visible = true;
                        label23.Visible = true;
                    }

                    // The default address type comes from Configuracoes; when the combo text ends
                    // up empty, or the assignment throws, the first listed type is selected.
                    try
                    {
                        cbTipoEndereco.Text = Configuracoes.Tipo_endereco_padrao;

                        if (string.IsNullOrEmpty(cbTipoEndereco.Text))
                            cbTipoEndereco.SelectedIndex = 0;
                    }
                    catch
                    {
                        cbTipoEndereco.SelectedIndex = 0;
                    }

                    // The comparison uses ToLower, so "BRASIL" and "Brasil" both count as
                    // domestic; anything else marks the client as abroad.
                    if (drCliente[0]["pais"].ToString().ToLower() != "brasil")
                        exterior = true;

                    // Client id 233 gets a compact recipient panel 65 pixels high with the IE
                    // field hidden and the name controls moved to its left edge; other clients get
                    // the panel visible and enabled like the emitter panel.
                    if (nt_02_00.cliente_id == 233)
                    {
                        pnDestinatario.Height = 65;
                        label23.Visible = false;
                        txtIEDest.Visible = false;
                        label18.Left = txtIEDest.Left;
                        txtRazaoDestinatario.Left = txtIEDest.Left;
                    }
                    else
                    {
                        pnDestinatario.Enabled = pnEmitente.Enabled;
                        pnDestinatario.Visible = true;
                    }

                    // ISSQN city follows the client's city, and its municipality code is kept for
                    // the service-tax fields.
                    cbCidadeISSQN.Items.Clear();
                    cbCidadeISSQN.Items.Add(drCliente[0]["cidade"].ToString());
                    cbCidadeISSQN.Text = drCliente[0]["cidade"].ToString();
                    codigo_municipio_issqn = drCliente[0]["codigo_municipio"].ToString();
                }
                else
                {
                    throw new Exception("Cliente não vinculado! Verifique se no cadastro do cliente se possui um vínculo com a empresa!");
                }

                // With a carrier row its data fills the labels, freight mode index 0 is chosen and
                // volume and vehicle editing is enabled. Without one, freight mode index 3 is
                // chosen and that button is disabled. The first character of the chosen freight
                // text is then stored in the order row.
                if (drTransportadora.Length > 0)
                {
                    lblCNPJTransportadora.Text = utilitarios.RetornaMascaraCPFCNPJ(drTransportadora[0]["cgc_cic"].ToString());
                    lblIETransportadora.Text = drTransportadora[0]["inscricao_estadual"].ToString();
                    lblRazaoTransportadora.Text = utilitarios.RemoverCaracteresEspeciais2(utilitarios.RemoverAcentos(VerificaTamanho(drTransportadora[0]["nome"].ToString(), 59)));
                    lblCEPTransportadora.Text = utilitarios.RetornaMascaraCep(drTransportadora[0]["cep"].ToString());
                    lblEnderecoTransportadora.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drTransportadora[0]["endereco"].ToString(), 59)));
                    lblNumeroTransportadora.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(drTransportadora[0]["numero_imovel"].ToString()));
                    lblBairroTransportadora.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drTransportadora[0]["bairro"].ToString(), 59)));
                    lblCidadeTransportadora.Text = drTransportadora[0]["cidade"].ToString();
                    lblUFTransportadora.Text = drTransportadora[0]["estado"].ToString();

                    cbFreteConta.SelectedIndex = 0;
                    transportadora_id = Convert.ToInt32(drTransportadora[0]["record_id"]);
                    btnVolumeVeic.Enabled = true;
                    cbFreteConta.SelectedIndex = 0;
                }
                else
                {
                    btnVolumeVeic.Enabled = false;
                    cbFreteConta.SelectedIndex = 3;
                }

                dtPedido.Rows[0]["frete_por_conta"] = cbFreteConta.Text.Substring(0, 1);

                // Destination of the operation: index 0 when client and emitter share a state, 1
                // for another state while the country reads BRASIL, and 2 otherwise.
                if (drCliente[0]["estado"].ToString() == drEmitente[0]["estado"].ToString())
                    cbDestinoOperacao.SelectedIndex = 0;
                else if (cbUFDestinatario.Text != drEmitente[0]["estado"].ToString() && cbPaisDestinatario.Text == "BRASIL")
                    cbDestinoOperacao.SelectedIndex = 1;
                else
                    cbDestinoOperacao.SelectedIndex = 2;

                // ModificandoOpcoes runs after destination and freight are set, so it works on the
                // final choices.
                ModificandoOpcoes();

                // The destination state's row provides the interstate ICMS rate used in the
                // reissue loop; drEstado[0] is read there only for Brazilian destinations.
                DataRow[] drEstado = dtEstado.Select("uf = '" + cbUFDestinatario.Text + "'");

                // Reissuing a reversed note rebuilds each item's tax fields: saved percentages are
                // copied into the *_produto columns, dots are removed from NCM, service items get
                // NCM "00", and many derived values are zeroed before the item's impostos XML, if
                // any, refills them.
                if (nota_estornada)
                {
                    for (int r = 0; r < dsNotas.Rows.Count; r++)
                    {
                        dsNotas.Rows[r]["ipi_produto"] = dsNotas.Rows[r]["ipi_percentual"];
                        dsNotas.Rows[r]["icms_produto"] = dsNotas.Rows[r]["icms_percentual"];
                        dsNotas.Rows[r]["reducao_produto"] = dsNotas.Rows[r]["r_b_icms_per"];

                        dsNotas.Rows[r]["ncm"] = dsNotas.Rows[r]["ncm"].ToString().Replace(".", "").Trim();

                        if (Convert.ToInt32(dsNotas.Rows[r]["tipo_produto"]) == 3)
                            dsNotas.Rows[r]["ncm"] = "00";

                        //ORIGEM DO PRODUTO
                        if (dsNotas.Rows[r]["cst_icms"].ToString().Length == 3)
                        {
                            // A three-character CST starts with the origin digit: "010" becomes
                            // origem_cst "0" and cst_icms "10". Two-character values stay as they
                            // are.
                            dsNotas.Rows[r]["origem_cst"] = dsNotas.Rows[r]["cst_icms"].ToString().Substring(0, 1);
                            dsNotas.Rows[r]["cst_icms"] = dsNotas.Rows[r]["cst_icms"].ToString().Substring(1);
                        }
                        dsNotas.Rows[r]["val_deducoes"] = 0;
                        dsNotas.Rows[r]["outras_retencoes"] = 0;
                        dsNotas.Rows[r]["desc_cond"] = 0;
                        dsNotas.Rows[r]["desc_indcond"] = 0;
                        dsNotas.Rows[r]["val_retido"] = 0;
                        dsNotas.Rows[r]["perc_iss"] = 0;
                        dsNotas.Rows[r]["valor_servico"] = 0;

                        dsNotas.Rows[r]["vICMSDeson"] = 0;
                        dsNotas.Rows[r]["vICMSOp"] = 0;
                        dsNotas.Rows[r]["pDif"] = 0;
                        dsNotas.Rows[r]["vICMSDif"] = 0;
                        dsNotas.Rows[r]["vBCSTRet"] = 0;
                        dsNotas.Rows[r]["vICMSSTRet"] = 0;
                        dsNotas.Rows[r]["vBCII"] = 0;
                        dsNotas.Rows[r]["vDespAdu"] = 0;
                        dsNotas.Rows[r]["vIOF"] = 0;

                        // Destinations abroad get an interstate rate of 0.
                        if (cbPaisDestinatario.Text.ToUpper() == "BRASIL")
                            dsNotas.Rows[r]["aliquota_interestadual"] = drEstado[0]["icms"];
                        else
                            dsNotas.Rows[r]["aliquota_interestadual"] = 0;

                        if (Convert.ToInt32(dsNotas.Rows[r]["tipo_produto"]) == 3)
                            possui_servico = true;

                        // Configuracoes.ISS_Retido 0 marks ISS as withheld ("1=Sim"); any other
                        // value gives "2=Não".
                        if (Configuracoes.ISS_Retido == 0)
                            dsNotas.Rows[r]["iss_retido"] = "1=Sim";
                        else
                            dsNotas.Rows[r]["iss_retido"] = "2=Não";

                        // The impostos column holds XML read into a DataSet whose camposGerais and
                        // ii tables must each have a first row. XmlResolver is set to null so the
                        // reader resolves no external resources. Dots become commas here, so
                        // "12.50" is stored as "12,50".
                        if (!string.IsNullOrEmpty(dsNotas.Rows[r]["impostos"].ToString()))
                        {
                            DataSet ds = new DataSet();
                            XmlTextReader reader = new XmlTextReader(new StringReader(dsNotas.Rows[r]["impostos"].ToString().Trim()));
                            reader.XmlResolver = null;

                            ds.ReadXml(reader);

                            dsNotas.Rows[r]["nve"] = ds.Tables["camposGerais"].Rows[0]["nve"];
                            dsNotas.Rows[r]["extipi"] = ds.Tables["camposGerais"].Rows[0]["extipi"];

                            dsNotas.Rows[r]["vICMSDeson"] = ds.Tables["camposGerais"].Rows[0]["vICMSDeson"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["motDesICMS"] = ds.Tables["camposGerais"].Rows[0]["motDesICMS"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vICMSOp"] = ds.Tables["camposGerais"].Rows[0]["vICMSOp"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["pDif"] = ds.Tables["camposGerais"].Rows[0]["pDif"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vICMSDif"] = ds.Tables["camposGerais"].Rows[0]["vICMSDif"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vBCSTRet"] = ds.Tables["camposGerais"].Rows[0]["vBCSTRet"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vICMSSTRet"] = ds.Tables["camposGerais"].Rows[0]["vICMSSTRet"].ToString().Replace(".", ",");

                            dsNotas.Rows[r]["vBCII"] = ds.Tables["ii"].Rows[0]["vBC"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vDespAdu"] = ds.Tables["ii"].Rows[0]["vDespAdu"].ToString().Replace(".", ",");
                            dsNotas.Rows[r]["vIOF"] = ds.Tables["ii"].Rows[0]["vIOF"].ToString().Replace(".", ",");
                        }
                    }

                    // CalculosNota recomputes the items once every column has been refilled.
                    CalculosNota();

                    // For company 93823 the CST codes and PIS, COFINS and ICMS rates are
                    // overridden per CFOP, then each tax is recomputed as total × rate ÷ 100,
                    // rounded to two places. Total 200 with rates 0.65, 3 and 18 gives 1.30, 6.00
                    // and 36.00. Items with other CFOPs keep their rates but are still recomputed.
                    if (Empresa == 93823)
                    {
                        for (int nn = 0; nn < dsNotas.Rows.Count; nn++)
                        {
                            if (dsNotas.Rows[nn]["cfo"].ToString() == "5101" || dsNotas.Rows[nn]["cfo"].ToString() == "5102" || dsNotas.Rows[nn]["cfo"].ToString() == "6101" || dsNotas.Rows[nn]["cfo"].ToString() == "6102")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                dsNotas.Rows[nn]["cst_icms"] = "00";
                                dsNotas.Rows[nn]["cst_pis"] = "01";
                                dsNotas.Rows[nn]["cst_cofins"] = "01";
                                dsNotas.Rows[nn]["cst_ipi"] = "50";
                                dsNotas.Rows[nn]["icms_percentual"] = 18;
                                dsNotas.Rows[nn]["aliquota_pis"] = 0.65;
                                dsNotas.Rows[nn]["aliquota_cofins"] = "3";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5401" || dsNotas.Rows[nn]["cfo"].ToString() == "6401")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                dsNotas.Rows[nn]["cst_icms"] = "10";
                                dsNotas.Rows[nn]["cst_pis"] = "01";
                                dsNotas.Rows[nn]["cst_cofins"] = "01";
                                dsNotas.Rows[nn]["cst_ipi"] = "50";
                                dsNotas.Rows[nn]["aliquota_pis"] = 0.65;
                                dsNotas.Rows[nn]["aliquota_cofins"] = "3";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5922")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                dsNotas.Rows[nn]["cst_icms"] = "10";
                                dsNotas.Rows[nn]["cst_pis"] = "01";
                                dsNotas.Rows[nn]["cst_cofins"] = "01";
                                dsNotas.Rows[nn]["cst_ipi"] = "50";
                                dsNotas.Rows[nn]["aliquota_pis"] = 0.65;
                                dsNotas.Rows[nn]["aliquota_cofins"] = "3";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5116")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";

                                // Under CFOP 5116 product code 199 gets CST 40 and every other
                                // code gets 60.
                                if (dsNotas.Rows[nn]["codigo"].ToString() == "199")
                                    dsNotas.Rows[nn]["cst_icms"] = "40";
                                else
                                    dsNotas.Rows[nn]["cst_icms"] = "60";

                                dsNotas.Rows[nn]["cst_pis"] = "01";
                                dsNotas.Rows[nn]["cst_cofins"] = "01";
                                dsNotas.Rows[nn]["cst_ipi"] = "50";
                                dsNotas.Rows[nn]["aliquota_pis"] = 0.65;
                                dsNotas.Rows[nn]["aliquota_cofins"] = "3";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5405")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                dsNotas.Rows[nn]["cst_icms"] = "60";
                                dsNotas.Rows[nn]["cst_pis"] = "01";
                                dsNotas.Rows[nn]["cst_cofins"] = "01";
                                dsNotas.Rows[nn]["cst_ipi"] = "53";
                                dsNotas.Rows[nn]["aliquota_pis"] = 0.65;
                                dsNotas.Rows[nn]["aliquota_cofins"] = "3";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5927")
                            {
                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                dsNotas.Rows[nn]["cst_icms"] = "60";
                                dsNotas.Rows[nn]["cst_pis"] = "08";
                                dsNotas.Rows[nn]["cst_cofins"] = "08";
                                dsNotas.Rows[nn]["cst_ipi"] = "53";
                            }
                            else if (dsNotas.Rows[nn]["cfo"].ToString() == "5910")
                            {
                                // Under CFOP 5910 the product code chooses the CST from three
                                // fixed lists, giving 00, 20 or 60; codes in none of them keep
                                // their current CST.
                                List<string> list_codigos1 = new List<string>();
                                list_codigos1.AddRange(new string[] { "1614", "30", "31", "32", "33", "1622", "1623" });

                                List<string> list_codigos2 = new List<string>();
                                list_codigos2.AddRange(new string[] { "1617", "1618", "1619", "1620", "1621", "1453" });

                                List<string> list_codigos3 = new List<string>();
                                list_codigos3.AddRange(new string[] { "1342", "1343", "1344" });

                                dsNotas.Rows[nn]["origem_cst"] = "0";
                                if (list_codigos1.Contains(dsNotas.Rows[nn]["codigo"].ToString()))
                                {
                                    dsNotas.Rows[nn]["cst_icms"] = "00";
                                }
                                else if (list_codigos3.Contains(dsNotas.Rows[nn]["codigo"].ToString()))
                                {
                                    dsNotas.Rows[nn]["cst_icms"] = "20";
                                }
                                else if (list_codigos2.Contains(dsNotas.Rows[nn]["codigo"].ToString()))
                                {
                                    dsNotas.Rows[nn]["cst_icms"] = "60";
                                }
                                dsNotas.Rows[nn]["cst_pis"] = "08";
                                dsNotas.Rows[nn]["cst_cofins"] = "08";
                                dsNotas.Rows[nn]["cst_ipi"] = "53";
                            }
                            dsNotas.Rows[nn]["pis"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[nn]["total"]) * ((Convert.ToDecimal(dsNotas.Rows[nn]["aliquota_pis"]) / 100)), 2);
                            dsNotas.Rows[nn]["cofins"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[nn]["total"]) * ((Convert.ToDecimal(dsNotas.Rows[nn]["aliquota_cofins"]) / 100)), 2);
                            dsNotas.Rows[nn]["v_icms"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[nn]["total"]) * ((Convert.ToDecimal(dsNotas.Rows[nn]["icms_percentual"]) / 100)), 2);
                        }

                        // CalcularTotais refreshes the totals after the overrides.
                        CalcularTotais();
                    }
                }
                else
                {
                    // For an order without a reversed note, each note item takes item_frete,
                    // item_seguro, item_outras and observacao from the order item with the same
                    // item number, plus taxes from that item's impostos XML; items with no match
                    // are left as they are. Values are copied here without the dot-to-comma
                    // change.
                    for (int w = 0; w < dsNotas.Rows.Count; w++)
                    {
                        DataRow[] dr = dtPedidoItem.Select("item = " + dsNotas.Rows[w]["item"].ToString());

                        if (dr.Length > 0)
                        {
                            dsNotas.Rows[w]["item_frete"] = dr[0]["item_frete"];
                            dsNotas.Rows[w]["item_seguro"] = dr[0]["item_seguro"];
                            dsNotas.Rows[w]["item_outras"] = dr[0]["item_outras"];
                            dsNotas.Rows[w]["observacao"] = dr[0]["observacao"];

                            dsNotas.Rows[w]["ipi_produto"] = dsNotas.Rows[w]["ipi_percentual"];
                            dsNotas.Rows[w]["icms_produto"] = dsNotas.Rows[w]["icms_percentual"];

                            if (Convert.ToInt32(dsNotas.Rows[w]["tipo_produto"]) == 3)
                                possui_servico = true;

                            if (!string.IsNullOrEmpty(dr[0]["impostos"].ToString()))
                            {
                                DataSet ds = new DataSet();
                                XmlTextReader reader = new XmlTextReader(new StringReader(dr[0]["impostos"].ToString().Trim()));
                                reader.XmlResolver = null;

                                ds.ReadXml(reader);

                                dsNotas.Rows[w]["nve"] = ds.Tables["camposGerais"].Rows[0]["nve"];
                                dsNotas.Rows[w]["extipi"] = ds.Tables["camposGerais"].Rows[0]["extipi"];

                                dsNotas.Rows[w]["vICMSDeson"] = ds.Tables["camposGerais"].Rows[0]["vICMSDeson"];
                                dsNotas.Rows[w]["motDesICMS"] = ds.Tables["camposGerais"].Rows[0]["motDesICMS"];
                                dsNotas.Rows[w]["vICMSOp"] = ds.Tables["camposGerais"].Rows[0]["vICMSOp"];
                                dsNotas.Rows[w]["pDif"] = ds.Tables["camposGerais"].Rows[0]["pDif"];
                                dsNotas.Rows[w]["vICMSDif"] = ds.Tables["camposGerais"].Rows[0]["vICMSDif"];
                                dsNotas.Rows[w]["vBCSTRet"] = ds.Tables["camposGerais"].Rows[0]["vBCSTRet"];
                                dsNotas.Rows[w]["vICMSSTRet"] = ds.Tables["camposGerais"].Rows[0]["vICMSSTRet"];

                                dsNotas.Rows[w]["vBCII"] = ds.Tables["ii"].Rows[0]["vBC"];
                                dsNotas.Rows[w]["vDespAdu"] = ds.Tables["ii"].Rows[0]["vDespAdu"];
                                dsNotas.Rows[w]["vIOF"] = ds.Tables["ii"].Rows[0]["vIOF"];
                            }
                        }
                    }
                }

                // dtTabelasNota stores extra note data, one record per row, tagged by sequencia,
                // with the fields of descricao separated by ';'. Each case writes its fields by
                // position into this form or into the Nt_02_40 and Nt_02_30 screens; sequence
                // numbers not listed are skipped.
                for (int x = 0; x < dtTabelasNota.Rows.Count; x++)
                {
                    switch (Convert.ToInt32(dtTabelasNota.Rows[x]["sequencia"]))
                    {
                        case 1:
                            {
                                // Sequence 1 may hold two texts joined by '¥': "A¥B" puts A in the
                                // additional-data box and B in the manual box. Without the
                                // separator the whole text goes to the manual box.
                                if (dtTabelasNota.Rows[x]["descricao"].ToString().Contains("¥"))
                                {
                                    string[] adicionais = dtTabelasNota.Rows[x]["descricao"].ToString().Split('¥');
                                    txtDadosAdicionais.Text = adicionais[0];
                                    txtDadosManuais.Text = adicionais[1];
                                }
                                else
                                {
                                    txtDadosManuais.Text = dtTabelasNota.Rows[x]["descricao"].ToString();
                                }

                                break;
                            }
                        case 2:
                            {
                                txtDadosFisco.Text = dtTabelasNota.Rows[x]["descricao"].ToString();
                                break;
                            }
                        case 3:
                            {
                                // Fuel records fill their row from index 1 onward; index 0 is not
                                // read.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                if (partes.Length > 9)
                                {
                                    DataRow drC = Nt_02_40.nt_02_40.dtCombustiveis.NewRow();

                                    drC["codigo"] = partes[1];
                                    drC["produto"] = partes[2];
                                    drC["cProdANP"] = partes[3];
                                    drC["pMixGN"] = partes[4];
                                    drC["CODIF"] = partes[5];
                                    drC["qTemp"] = partes[6];
                                    drC["UFCons"] = partes[7];
                                    drC["qBCprod"] = partes[8];
                                    drC["vAliqProd"] = partes[9];
                                    drC["vCIDE"] = partes[10];

                                    Nt_02_40.nt_02_40.dtCombustiveis.Rows.Add(drC);
                                }

                                break;
                            }
                        case 4:
                            {
                                // Each new-vehicle record adds a row and shows the vehicle grid at
                                // a fixed size with columns filling it.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                if (partes.Length > 27)
                                {
                                    DataRow dr = Nt_02_40.nt_02_40.dtVeiculosNovos.NewRow();
                                    dr["codigo_produto"] = partes[0].ToString();
                                    dr["produto"] = partes[1].ToString();
                                    dr["cadastro"] = partes[2].ToString();
                                    dr["item"] = partes[3].ToString();
                                    dr["codigo_produto"] = partes[4].ToString();
                                    dr["tipo_operacao"] = partes[5].ToString();
                                    dr["chassi_veiculo"] = partes[6].ToString();
                                    dr["cor_veiculo"] = partes[7].ToString();
                                    dr["descricao_cor"] = partes[8].ToString();
                                    dr["potencia_motor"] = partes[9].ToString();
                                    dr["cilindradas"] = partes[10].ToString();
                                    dr["peso_bruto"] = partes[11].ToString();
                                    dr["peso_liquido"] = partes[12].ToString();
                                    dr["serial"] = partes[13].ToString();
                                    dr["tipo_combustivel"] = partes[14].ToString();
                                    dr["numero_motor"] = partes[15].ToString();
                                    dr["cap_max_tracao"] = partes[16].ToString();
                                    dr["distancia_eixos"] = partes[17].ToString();
                                    dr["ano_modelo"] = partes[18].ToString();
                                    dr["ano_fabricacao"] = partes[19].ToString();
                                    dr["tipo_pintura"] = partes[20].ToString();
                                    dr["tipo_veiculo"] = partes[21].ToString();
                                    dr["especie_veiculo"] = partes[22].ToString();
                                    dr["condicao_vin"] = partes[23].ToString();
                                    dr["condicao_veiculo"] = partes[24].ToString();
                                    dr["condicao_marca"] = partes[25].ToString();
                                    dr["codigo_cor"] = partes[26].ToString();
                                    dr["capacidade_maxima"] = partes[27].ToString();
                                    dr["restricao"] = partes[28].ToString();
                                    Nt_02_40.nt_02_40.dtVeiculosNovos.Rows.Add(dr);

                                    if (Nt_02_40.nt_02_40.dtVeiculosNovos.Rows.Count > 0)
                                    {
                                        Nt_02_40.nt_02_40.gridVeiculosNovos.Visible = true;
                                        Nt_02_40.nt_02_40.gridVeiculosNovos.Size = new Size(953, 257);
                                        Nt_02_40.nt_02_40.gridVeiculosNovos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                    }
                                }

                                break;
                            }
                        case 5:
                            {
                                // The medicine grid is shown whenever its table has rows, even
                                // when the current record added none.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                if (partes.Length > 5)
                                {
                                    DataRow dr = Nt_02_40.nt_02_40.dtMedicamentos.NewRow();
                                    dr["codigo"] = partes[0];
                                    dr["produto"] = partes[1];
                                    dr["nLote"] = partes[2];
                                    dr["qLote"] = partes[3];
                                    dr["dFab"] = partes[4];
                                    dr["dval"] = partes[5];
                                    dr["vPMC"] = partes[6];
                                    dr["selecionar"] = partes[7];

                                    Nt_02_40.nt_02_40.dtMedicamentos.Rows.Add(dr);
                                }

                                if (Nt_02_40.nt_02_40.dtMedicamentos.Rows.Count > 0)
                                {
                                    Nt_02_40.nt_02_40.gridMed.Size = new Size(953, 257);
                                    Nt_02_40.nt_02_40.gridMed.Visible = true;
                                }

                                break;
                            }
                        case 6:
                            {
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                // Each weapon record adds a row and shows the weapon grid at the
                                // fixed size.
                                if (partes.Length > 4)
                                {
                                    DataRow dr = Nt_02_40.nt_02_40.dtArmamento.NewRow();
                                    dr["codigo"] = partes[0];
                                    dr["produto"] = partes[1];
                                    dr["tpArma"] = partes[2];
                                    dr["nSerie"] = partes[3];
                                    dr["nCano"] = partes[4];
                                    dr["descr"] = partes[5];
                                    Nt_02_40.nt_02_40.dtArmamento.Rows.Add(dr);

                                    if (Nt_02_40.nt_02_40.dtArmamento.Rows.Count > 0)
                                    {
                                        Nt_02_40.nt_02_40.gridArmamento.Size = new Size(953, 257);
                                        Nt_02_40.nt_02_40.gridArmamento.Visible = true;
                                    }
                                }

                                break;
                            }
                        case 7:
                            {
                                // Each purchase-item record adds a row; the order number at index
                                // 3 of the latest record is shown in txt_xPed, and the
                                // purchase-items box is ticked.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                DataRow dr = Nt_02_40.nt_02_40.dtItensCompra.NewRow();
                                dr["codigo"] = partes[0];
                                dr["produto"] = partes[1];
                                dr["item"] = partes[2];
                                dr["pedido"] = partes[3];
                                Nt_02_40.nt_02_40.txt_xPed.Text = partes[3];
                                Nt_02_40.nt_02_40.dtItensCompra.Rows.Add(dr);

                                if (Nt_02_40.nt_02_40.dtItensCompra.Rows.Count > 0)
                                {
                                    Nt_02_40.nt_02_40.ckDefItensCompra.Checked = true;
                                    Nt_02_40.nt_02_40.gridItensCompra.Visible = true;
                                }

                                break;
                            }
                        //notas referenciadas
                        case 8:
                            {
                                // Sequence 8 references a note by number and access key.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                DataRow dr = Nt_02_40.nt_02_40.dtNFeref.NewRow();
                                dr["nota"] = partes[0];
                                dr["chave"] = partes[1];
                                Nt_02_40.nt_02_40.dtNFeref.Rows.Add(dr);

                                break;
                            }
                        case 9:
                            {
                                // Sequence 9 references a note by state, year-month, CNPJ, model,
                                // series and number.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                if (partes.Length > 4)
                                {
                                    DataRow dr = Nt_02_40.nt_02_40.dtNFref.NewRow();
                                    dr["cUF"] = partes[0];
                                    dr["AAMM"] = partes[1];
                                    dr["cnpj"] = partes[2];
                                    dr["mod"] = partes[3];
                                    dr["serie"] = partes[4];
                                    dr["nNF"] = partes[5];
                                    Nt_02_40.nt_02_40.dtNFref.Rows.Add(dr);
                                }

                                break;
                            }
                        //referenciada CTE
                        case 10:
                            {
                                // Sequence 10 holds nine fields: state, year-month, CNPJ, CPF, IE,
                                // model, series, number and refCTe.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = Nt_02_40.nt_02_40.dtrefNFP.NewRow();

                                dr["cUF"] = partes[0];
                                dr["AAMM"] = partes[1];
                                dr["CNPJ"] = partes[2];
                                dr["CPF"] = partes[3];
                                dr["IE"] = partes[4];
                                dr["mod"] = partes[5];
                                dr["serie"] = partes[6];
                                dr["nNF"] = partes[7];
                                dr["refCTe"] = partes[8];

                                Nt_02_40.nt_02_40.dtrefNFP.Rows.Add(dr);

                                break;
                            }
                        //ref ECF
                        case 11:
                            {
                                // Sequence 11 stores model, ECF number and COO, in that order.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = Nt_02_40.nt_02_40.dtrefECF.NewRow();

                                dr["mod"] = partes[0];
                                dr["nECF"] = partes[1];
                                dr["nCOO"] = partes[2];

                                Nt_02_40.nt_02_40.dtrefECF.Rows.Add(dr);
                                break;
                            }
                        case 12:
                            {
                                // Import declarations go to nt_02_30 and open its panel at height
                                // 305. When the first declaration's item_produto is positive,
                                // declarations are kept per product: the product grid appears, the
                                // declarations grid narrows to 608 pixels at left 343, the product
                                // list is built from the note items if still empty, and the
                                // declarations view is filtered to the first product.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = Nt_02_30.nt_02_30.dtImportacao.NewRow();

                                dr["nDI"] = partes[0];
                                dr["dDI"] = partes[1];
                                dr["xLocDesemb"] = partes[2];
                                dr["UFDesemb"] = partes[3];
                                dr["dDesemb"] = partes[4];
                                dr["tpViaTransp"] = partes[5];
                                dr["vAFRMM"] = partes[6];
                                dr["tpIntermedio"] = partes[7];
                                dr["CNPJ"] = partes[8];
                                dr["UFTerceiro"] = partes[9];
                                dr["cExportador"] = partes[10];
                                dr["item"] = partes[11];
                                dr["item_produto"] = partes[12];

                                Nt_02_30.nt_02_30.dtImportacao.Rows.Add(dr);

                                if (Nt_02_30.nt_02_30.dtImportacao.Rows.Count > 0)
                                {
                                    Nt_02_30.nt_02_30.ckImportacao.Checked = true;
                                    Nt_02_30.nt_02_30.pnImportacao.Visible = Nt_02_30.nt_02_30.ckImportacao.Checked;
                                    Nt_02_30.nt_02_30.pnImportacao.Height = Nt_02_30.nt_02_30.ckImportacao.Checked ? 305 : 0;
                                    Nt_02_30.nt_02_30.ckPorProdImport.Checked = Convert.ToInt32(Nt_02_30.nt_02_30.dtImportacao.Rows[0]["item_produto"]) > 0;
                                    Nt_02_30.nt_02_30.gridImportProd.Visible = Nt_02_30.nt_02_30.ckPorProdImport.Checked;
                                    if (Nt_02_30.nt_02_30.ckPorProdImport.Checked)
                                    {
                                        Nt_02_30.nt_02_30.gridImportacao.Left = 343;
                                        Nt_02_30.nt_02_30.gridImportacao.Width = 608;
                                    }
                                    else
                                    {
                                        Nt_02_30.nt_02_30.gridImportacao.Left = 6;
                                        Nt_02_30.nt_02_30.gridImportacao.Width = 945;
                                    }

                                    if (Convert.ToInt32(Nt_02_30.nt_02_30.dtImportacao.Rows[0]["item_produto"]) > 0)
                                    {
                                        if (Nt_02_30.nt_02_30.dtImportProdutos.Rows.Count == 0)
                                        {
                                            for (int g = 0; g < dsNotas.Rows.Count; g++)
                                            {
                                                DataRow dr2 = Nt_02_30.nt_02_30.dtImportProdutos.NewRow();

                                                dr2["item"] = dsNotas.Rows[g]["item"];
                                                dr2["codigo"] = dsNotas.Rows[g]["codigo"];
                                                dr2["produto"] = dsNotas.Rows[g]["produto"];

                                                Nt_02_30.nt_02_30.dtImportProdutos.Rows.Add(dr2);
                                            }

                                            Nt_02_30.nt_02_30.bsImpProd.MoveFirst();
                                            Nt_02_30.nt_02_30.bsImportacao.Filter = "item_produto = " + ((DataRowView)Nt_02_30.nt_02_30.bsImpProd.Current)["item"].ToString();
                                        }
                                    }
                                }

                                break;
                            }
                        case 13:
                            {
                                // Sequence 13 holds import totals; only indexes 2, 3, 6 and 7 are
                                // used.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                Nt_02_30.nt_02_30.txtDespAduaneiras.Text = partes[2];
                                Nt_02_30.nt_02_30.txtValIOF.Text = partes[3];
                                Nt_02_30.nt_02_30.txtValBaseImp.Text = partes[6];
                                Nt_02_30.nt_02_30.txtValorTotalII.Text = partes[7];

                                break;
                            }
                        case 14:
                            {
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = Nt_02_30.nt_02_30.dtAdicoesImp.NewRow();
                                dr["nAdicao"] = partes[0];
                                dr["nSeqAdicC"] = partes[1];
                                dr["cFabricante"] = partes[2];
                                dr["vDescDI"] = partes[3];
                                dr["nDraw"] = partes[4];
                                dr["item"] = partes[5];
                                Nt_02_30.nt_02_30.dtAdicoesImp.Rows.Add(dr);
                                break;
                            }
                        case 15:
                            {
                                // Export records mirror the import handling: the panel opens at
                                // height 300, and a positive item_produto in the first record
                                // switches to the per-product layout. Export shares the product
                                // list dtImportProdutos with import and builds it only when still
                                // empty.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = Nt_02_30.nt_02_30.dtExportacao.NewRow();

                                dr["nDraw"] = partes[0];
                                dr["nRE"] = partes[1];
                                dr["qExport"] = partes[2];
                                dr["chNFe"] = partes[3];
                                dr["item_produto"] = partes[4];

                                Nt_02_30.nt_02_30.dtExportacao.Rows.Add(dr);

                                if (Nt_02_30.nt_02_30.dtExportacao.Rows.Count > 0)
                                {
                                    Nt_02_30.nt_02_30.ckExportacao.Checked = true;
                                    Nt_02_30.nt_02_30.pnExportacao.Height = Nt_02_30.nt_02_30.ckExportacao.Checked ? 300 : Nt_02_30.nt_02_30.pnExportTopo.Height;

                                    Nt_02_30.nt_02_30.ckPorProdExp.Checked = Convert.ToInt32(Nt_02_30.nt_02_30.dtExportacao.Rows[0]["item_produto"]) > 0;

                                    if (Nt_02_30.nt_02_30.ckPorProdExp.Checked)
                                    {
                                        Nt_02_30.nt_02_30.gridExportProd.Visible = true;
                                        Nt_02_30.nt_02_30.gridExportacao.Left = 343;
                                        Nt_02_30.nt_02_30.gridExportacao.Width = 608;
                                    }
                                    else
                                    {
                                        Nt_02_30.nt_02_30.gridExportProd.Visible = false;
                                        Nt_02_30.nt_02_30.gridExportacao.Left = 6;
                                        Nt_02_30.nt_02_30.gridExportacao.Width = 945;
                                    }

                                    if (Convert.ToInt32(Nt_02_30.nt_02_30.dtExportacao.Rows[0]["item_produto"]) > 0)
                                    {
                                        if (Nt_02_30.nt_02_30.dtImportProdutos.Rows.Count == 0)
                                        {
                                            for (int g = 0; g < dsNotas.Rows.Count; g++)
                                            {
                                                DataRow dr2 = Nt_02_30.nt_02_30.dtImportProdutos.NewRow();

                                                dr2["item"] = dsNotas.Rows[g]["item"];
                                                dr2["codigo"] = dsNotas.Rows[g]["codigo"];
                                                dr2["produto"] = dsNotas.Rows[g]["produto"];

                                                Nt_02_30.nt_02_30.dtImportProdutos.Rows.Add(dr2);
                                            }

                                            Nt_02_30.nt_02_30.bsImpProd.MoveFirst();
                                            Nt_02_30.nt_02_30.bsExportacao.Filter = "item_produto = " + ((DataRowView)Nt_02_30.nt_02_30.bsImpProd.Current)["item"].ToString();
                                        }
                                    }
                                }

                                break;
                            }
                        case 16:
                            {
                                // Index 0 is the embarkation place, index 1 its UF and index 2 the
                                // dispatch place.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                Nt_02_30.nt_02_30.cbUfEmbarqueExp.Text = partes[1];
                                Nt_02_30.nt_02_30.txtLocalEmbarqueExp.Text = partes[0];
                                Nt_02_30.nt_02_30.txtExpLocalDespacho.Text = partes[2];

                                break;
                            }
                        case 17:
                            {
                                // Sequences 17 to 20 fill this form's vehicle, trailer, volume and
                                // seal tables, one row per record.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = dtVeiculoTransp.NewRow();

                                dr["placa"] = partes[0];
                                dr["UF"] = partes[1];
                                dr["RNTC"] = partes[2];

                                dtVeiculoTransp.Rows.Add(dr);
                                break;
                            }
                        case 18:
                            {
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = dtReboqueTransp.NewRow();

                                dr["placa"] = partes[0];
                                dr["UF"] = partes[1];
                                dr["RNTC"] = partes[2];
                                dr["vagao"] = partes[3];
                                dr["balsa"] = partes[4];

                                dtReboqueTransp.Rows.Add(dr);
                                break;
                            }
                        case 19:
                            {
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = dtVolumes.NewRow();
                                dr["qVol"] = partes[0];
                                dr["esp"] = partes[1];
                                dr["marca"] = partes[2];
                                dr["nVol"] = partes[3];
                                dr["pesoL"] = partes[4];
                                dr["pesoB"] = partes[5];
                                dr["item"] = partes[6];

                                dtVolumes.Rows.Add(dr);
                                break;
                            }
                        case 20:
                            {
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow dr = dtLacre.NewRow();

                                dr["item"] = partes[0];
                                dr["nLacre"] = partes[1];

                                dtLacre.Rows.Add(dr);
                                break;
                            }
                        case 21:
                            {
                                // Sequence 21 is a single value taken whole.
                                Nt_02_40.nt_02_40.txtNumeroIcopi.Text = dtTabelasNota.Rows[x]["descricao"].ToString();
                                break;
                            }
                        case 22:
                            {
                                // Sequence 22 restores the ISSQN choices: indexes 0, 2, 3, 4, 5
                                // and 10 are combo positions parsed as integers, the rest are
                                // texts.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                cbExigINSS.SelectedIndex = Convert.ToInt32(partes[0]);
                                txtNumeroProcesso.Text = partes[1];
                                cbIncentivoFiscal.SelectedIndex = Convert.ToInt32(partes[2]);
                                cbPaisISSQN.SelectedIndex = Convert.ToInt32(partes[3]);
                                cbEstadoISSQN.SelectedIndex = Convert.ToInt32(partes[4]);
                                cbCidadeISSQN.SelectedIndex = Convert.ToInt32(partes[5]);
                                txtValDeducoes.Text = partes[6];
                                txtOutrasRetencoes.Text = partes[7];
                                txtDescCond.Text = partes[8];
                                txtDescInc.Text = partes[9];
                                cbISSRetido.SelectedIndex = Convert.ToInt32(partes[10]);
                                txtValorRetido.Text = partes[11];
                                break;
                            }
                        case 23:
                            {
                                // Sequence 23 holds a saved recipient address; a row whose pedido
                                // equals the current order number supplies the fields instead.
                                // With more than ten fields the address overwrites what the client
                                // row filled, and fields 10 to 13, when present, set IE, municipal
                                // registration, Suframa and e-mail.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');
                                DataRow[] dr = dtTabelasNota.Select("pedido = " + txtPedido.Text.Trim());
                                if (dr.Length > 0)
                                {
                                    partes = dr[0]["descricao"].ToString().Split(';');
                                }

                                if (partes.Length > 10)
                                {
                                    txtRazaoDestinatario.Text = partes[0];
                                    txtCEPDestinatario.Text = partes[1];
                                    txtEnderecoDestinatario.Text = partes[2];
                                    txtNumeroDestinatario.Text = partes[3];
                                    txtComplementoDestinatario.Text = partes[4];
                                    txtBairroDestinatario.Text = partes[5];
                                    cbPaisDestinatario.Text = partes[6];
                                    cbUFDestinatario.Text = partes[7];
                                    cbCidadeDestinatario.Text = partes[8];
                                    cbTipoEndereco.Text = partes[9];

                                    if (partes.Length > 10)
                                    {
                                        txtIEDest.Text = partes[10];
                                        if (partes.Length > 11)
                                            txtInscricaoMunicipal.Text = partes[11];
                                        if (partes.Length > 12)
                                            txtSuframa.Text = partes[12];
                                        if (partes.Length > 13)
                                            txtEmailEnvio.Text = partes[13];
                                    }
                                }

                                break;
                            }
                        case 24:
                            {
                                // Sequence 24 restores model, purpose, destination, presence and
                                // exit-date choices by index and the generate-financials flag from
                                // "True" or "False". An optional seventh field ticks manual
                                // calculations; its click handler is then called directly, since
                                // setting Checked does not raise Click.
                                string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(';');

                                if (partes.Length > 5)
                                {
                                    modelo_banco_dados = Convert.ToInt32(partes[0]);
                                    cbModelo.SelectedIndex = Convert.ToInt32(partes[0]);
                                    cbFinalidade.SelectedIndex = Convert.ToInt32(partes[1]);
                                    cbDestinoOperacao.SelectedIndex = Convert.ToInt32(partes[2]);
                                    cbPresencaConsumidor.SelectedIndex = Convert.ToInt32(partes[3]);
                                    cbDataSaida.SelectedIndex = Convert.ToInt32(partes[4]);
                                    ckGerarFinanceiro.Checked = Convert.ToBoolean(partes[5]);
                                    if (partes.Length > 6)
                                    {
                                        ckCalculosManuais.Checked = Convert.ToBoolean(partes[6]);

                                        if (ckCalculosManuais.Checked)
                                            ckCalculosManuais_Click(ckCalculosManuais, new EventArgs());
                                    }
                                }
                                break;
                            }
                    }
                }

                // Totals are recomputed after all item and extra data is in place, because the
                // checks and instalment logic below read them.
                CalcularTotais();

                // Orders with exchange or return items whose caixa column is false are refused:
                // the form closes with aut_fechar_tela set and nothing further runs.
                if (csTotais_nota.Total_troca > 0 && !Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                {
                    MessageBox.Show("Este pedido possui itens de troca e/ou devolução! Favor utilizar o financeiro do pedido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    aut_fechar_tela = true;
                    Close();
                    return;
                }

                // Instalments are built only while ckGerarFinanceiro is not ticked. With a
                // positive product or service total, orders whose caixa column is false take
                // pre-parcels from a temporary Nt_02_20, which is closed and disposed right after.
                if (!ckGerarFinanceiro.Checked)
                {
                    if (Convert.ToDouble(lblTotalProdutos.Text) > 0d || Convert.ToDouble(lblTotalServico.Text) > 0d)
                    {
                        if (!Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                        {
                            Nt_02_20 tmp = new Nt_02_20(this.Name);
                            dtFinanceiro.Rows.Clear();
                            dtFinanceiro.Merge(tmp.RetornaPreParcelas());

                            tmp.Close();
                            tmp.Dispose();


                            ckGerarFinanceiro.Enabled = true;
                            valor_anterior.Visible = false;
                            btnFinanceiro.Enabled = true;
                        }
                        else
                        {
                            // For orders with caixa true, existing instalments are adjusted to the
                            // note total. A note total of 300 against three rows of 90 gives a
                            // difference of 30: Config_financ 0 adds 10 to each row; 1 inserts a
                            // new parcel 1 of 30 and renumbers the rest 2 to 4; 2 adds all 30 to
                            // parcel 1, giving 120.
                            valor_anterior.Visible = true;
                            decimal valor_final = Convert.ToDecimal(txtTotalNota.Text);
                            decimal valor_existente = 0;
                            decimal valor_diferente = 0;
                            decimal diferenca_por_parcela = 0;

                            for (int a = 0; a < dtPedido.Rows.Count; a++)
                                valor_existente += Convert.ToDecimal(dtPedido.Rows[a]["valor"]);

                            valor_diferente = valor_final - valor_existente;

                            diferenca_por_parcela = valor_diferente / dtPedido.Rows.Count;

                            if (Configuracoes.Config_financ == 0)
                            {
                                for (int a = 0; a < dtPedido.Rows.Count; a++)
                                {
                                    DataRow dr = dtFinanceiro.NewRow();
                                    dr["parcela"] = dtPedido.Rows[a]["parcela"];
                                    dr["vencimento"] = dtPedido.Rows[a]["vencimento"];
                                    dr["valor"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]) + diferenca_por_parcela;
                                    dr["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]);
                                    dr["tipo"] = dtPedido.Rows[a]["tipo"];
                                    dr["tipo_string"] = dtPedido.Rows[a]["tipo_string"];
                                    dr["nome_conta"] = dtPedido.Rows[a]["nome_conta"];
                                    dr["auxiliar"] = dtPedido.Rows[a]["auxiliar"];
                                    dtFinanceiro.Rows.Add(dr);
                                }
                            }
                            else if (Configuracoes.Config_financ == 1)
                            {
                                DataRow dr1 = dtFinanceiro.NewRow();
                                dr1["parcela"] = 1;
                                dr1["vencimento"] = dtPedido.Rows[0]["vencimento"];
                                dr1["valor"] = valor_diferente;
                                dr1["valor_anterior"] = "0,00";
                                dr1["tipo"] = dtPedido.Rows[0]["tipo"];
                                dr1["tipo_string"] = dtPedido.Rows[0]["tipo_string"];
                                dr1["nome_conta"] = dtPedido.Rows[0]["nome_conta"];
                                dr1["auxiliar"] = dtPedido.Rows[0]["auxiliar"];
                                dtFinanceiro.Rows.Add(dr1);

                                for (int a = 0; a < dtPedido.Rows.Count; a++)
                                {
                                    DataRow dr = dtFinanceiro.NewRow();
                                    dr["parcela"] = Convert.ToInt32(dtPedido.Rows[a]["parcela"]) + 1;
                                    dr["vencimento"] = dtPedido.Rows[a]["vencimento"];
                                    dr["valor"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]);
                                    dr["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]);
                                    dr["tipo"] = dtPedido.Rows[a]["tipo"];
                                    dr["tipo_string"] = dtPedido.Rows[a]["tipo_string"];
                                    dr["nome_conta"] = dtPedido.Rows[a]["nome_conta"];
                                    dr["auxiliar"] = dtPedido.Rows[a]["auxiliar"];
                                    dtFinanceiro.Rows.Add(dr);
                                }
                            }
                            else if (Configuracoes.Config_financ == 2)
                            {
                                for (int a = 0; a < dtPedido.Rows.Count; a++)
                                {
                                    DataRow dr = dtFinanceiro.NewRow();
                                    dr["parcela"] = Convert.ToInt32(dtPedido.Rows[a]["parcela"]);
                                    dr["vencimento"] = dtPedido.Rows[a]["vencimento"];
                                    dr["valor"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]) + (Convert.ToInt32(dtPedido.Rows[a]["parcela"]) == 1 ? valor_diferente : 0);
                                    dr["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[a]["valor"]);
                                    dr["tipo"] = dtPedido.Rows[a]["tipo"];
                                    dr["tipo_string"] = dtPedido.Rows[a]["tipo_string"];
                                    dr["auxiliar"] = dtPedido.Rows[a]["auxiliar"];
                                    dr["nome_conta"] = dtPedido.Rows[a]["nome_conta"];
                                    dtFinanceiro.Rows.Add(dr);
                                }
                            }
                        }

                        // The generate box is enabled here except for client 233, and both it and
                        // the financial button are disabled for orders with caixa true.
                        if (cliente_id != 233)
                        {
                            ckGerarFinanceiro.Enabled = true;
                        }

                        if (Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                        {
                            ckGerarFinanceiro.Enabled = false;
                            btnFinanceiro.Enabled = false;
                        }
                    }
                    else
                    {
                        // With zero product and service totals the box is ticked and locked and
                        // the financial button disabled.
                        btnFinanceiro.Enabled = false;
                        ckGerarFinanceiro.Enabled = false;
                        ckGerarFinanceiro.Checked = true;
                        valor_anterior.Visible = false;
                    }
                }

                // A new note takes its fiscal message from configuration and CriarMensagem builds
                // the text. In both cases, for final-consumer sales with classification codes,
                // matching classificacao_fiscal rows of empresa_id 1 are loaded into TableNCMS for
                // VerificaTributos.
                if (dtNota.Rows.Count == 0)
                {
                    txtDadosFisco.Text = Configuracoes.Msg_fisco;

                    if (ckConsumidorFinal.Checked)
                    {
                        if (ncms_nota.Count > 0)
                        {
                            TableNCMS = ConsultaSQL.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 AND codigo in (" + string.Join(",", ncms_nota.ToArray()) + ")").Tables[0];
                            VerificaTributos();
                        }
                    }
                    CriarMensagem();
                }
                else
                {
                    if (ckConsumidorFinal.Checked)
                    {
                        if (ncms_nota.Count > 0)
                        {
                            TableNCMS = ConsultaSQL.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 AND codigo in (" + string.Join(",", ncms_nota.ToArray()) + ")").Tables[0];
                            VerificaTributos();
                        }
                    }
                }

                // Service-related columns follow possui_servico, the first group only when the
                // model text is not CF-e; the tax panel grows from 115 to 279 pixels when services
                // exist.
                if (cbModelo.Text != "CF-e")
                {
                    desc_cond.Visible = possui_servico;
                    desc_indcond.Visible = possui_servico;
                    outras_retencoes.Visible = possui_servico;
                    iss_retido.Visible = possui_servico;
                    val_retido.Visible = possui_servico;
                }

                // For model 21 the carrier panel is shown only when presence index 4 is selected.
                if (def_modelo_nota == 21)
                {
                    pnTransportadora.Visible = cbPresencaConsumidor.SelectedIndex == 4;
                }

                val_deducoes.Visible = possui_servico;
                perc_iss.Visible = possui_servico;
                valor_servico.Visible = possui_servico;

                pnImpostos.Height = possui_servico ? 279 : 115;

                tabMae.SelectedTab = tabNota;

                pnEmitente.Focus();

                // From here the order counts as loaded; the final catch sets this flag back to
                // false.
                pedido_carregado = true;

                // Clients abroad get the import tab, manual calculations and the import-tax
                // columns; domestic clients have those columns hidden and the import tab removed.
                if (exterior)
                {
                    if (!tabMae.Contains(tabImportacao))
                        tabMae.TabPages.Add(tabImportacao);

                    ckCalculosManuais.Checked = true;

                    imp_vii.Visible = true;
                    vBCII.Visible = true;
                    vDespAdu.Visible = true;
                    vIOF.Visible = true;
                }
                else
                {
                    imp_vii.Visible = false;

                    vBCII.Visible = false;
                    vDespAdu.Visible = false;

                    tabMae.TabPages.Remove(tabImportacao);
                    tabMae.Refresh();
                }

                // For a viewed note that has a receipt but no protocol, MontaNFe is configured and
                // the protocol is queried once. On approval the whole load is repeated by
                // simulating Enter in txtPedido; otherwise recibo_nfe is cleared for that note in
                // the nota table.
                if (viaFinanceiro)
                {
                    if (!string.IsNullOrEmpty(dtNota.Rows[0]["recibo_nfe"].ToString()) && string.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString()))
                    {
                        string recibo = dtNota.Rows[0]["recibo_nfe"].ToString();
                        int lote = Convert.ToInt32(dtNota.Rows[0]["lote_nfe"]);

                        MontaNFe.ColocaConfigClassNota();

                        bool aprovada = MontaNFe.ConsultaProtocolo(recibo, lote);

                        if (aprovada)
                        {
                            txtPedido_PreviewKeyDown(txtPedido, new PreviewKeyDownEventArgs(Keys.Enter));
                        }
                        else
                        {
                            ConsultaSQL.RetornaUpdate("UPDATE nota set recibo_nfe = '' WHERE record_id = " + dtNota.Rows[0]["record_id"].ToString());
                        }
                    }
                    else
                    {
                        // Without a pending receipt the monitoring tab opens. The method stops
                        // here when nt_02_00 is null, or during direct printing while a document
                        // is being generated.
                        tabMae.SelectedTab = tabMonitoracao;

                        if (ReferenceEquals(nt_02_00, null)) // Verifica se a tela já foi fechada
                        {
                            return;
                        }

                        if (impressao_direta && gerando_documento)
                            return;

                        // The report viewer's print and export buttons are shown only when a
                        // protocol exists, and also whenever the model text is CF-e; errors
                        // reaching Nt_04_00 while hiding or showing them are ignored.
                        if (!string.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString()))
                        {
                            Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = true;
                            Nt_04_00.nt_04_00.crArquivos.ShowExportButton = true;
                        }
                        else
                        {
                            try
                            {
                                Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = false;
                                Nt_04_00.nt_04_00.crArquivos.ShowExportButton = false;
                            }
                            catch { }
                        }
                        if(cbModelo.Text == "CF-e")
                        {
                            try
                            {
                                Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = true;
                                Nt_04_00.nt_04_00.crArquivos.ShowExportButton = true;
                            }
                            catch { }
                        }
                        // A stored return error is listed through InserirAvisos and the warnings
                        // tab is brought forward.
                        if (!string.IsNullOrEmpty(dtNota.Rows[0]["motivo_erro_retorno_nfe"].ToString()))
                        {
                            InserirAvisos(dtNota.Rows[0]["motivo_erro_retorno_nfe"].ToString());

                            tabControl1.SelectedTab = tabAvisos;
                            tabControl1.Refresh();
                        }
                    }
                }
                else
                {
                    // Outside the view path, values passed in by the caller are applied: purpose,
                    // model, and import and export flags, whose click handlers run directly since
                    // setting Checked does not raise Click. An order that is not closed is then
                    // validated.
                    if (string.IsNullOrEmpty(finalidade_enviada))
                        cbFinalidade.SelectedIndex = 0;
                    else
                        cbFinalidade.Text = finalidade_enviada;

                    if (!string.IsNullOrEmpty(modelo_enviado))
                        cbModelo.Text = modelo_enviado;

                    if (enviado_importacao)
                    {
                        nt_02_30.ckImportacao.Checked = true;
                        nt_02_30.ckImportacao_Click(new object(), new EventArgs());
                    }

                    if (enviado_exportacao)
                    {
                        nt_02_30.ckExportacao.Checked = true;
                        nt_02_30.ckExportacao_Click(new object(), new EventArgs());
                    }

                    if (!fNota)
                        ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                }

                // Master Tipo 21 hides the continuous NFC-e toolbar button.
                if (Mestre.Ge_00_00.mestre.Tipo == 21)
                {
                    Nt_04_00.nt_04_00.tbrNFCeContinuo.Visible = false;
                }

                // Errors in this last block are swallowed so they cannot undo the finished load.
                // For master Tipo 22 manual calculations are forced on and the toolbar is shown.
                try
                {
                    if (ReferenceEquals(nt_02_00, null)) // Verifica se a tela já foi fechada
                    {
                        return;
                    }
                    if (Mestre.Ge_00_00.mestre.Tipo == 22)
                    {
                        ckCalculosManuais.Checked = true;
                        ckCalculosManuais_Click(new object(), new EventArgs());

                        try
                        {
                            Nt_04_00.nt_04_00.toolStrip2.Visible = true;
                        }
                        catch { }

                        Nt_04_00.nt_04_00.tbrNFCeContinuo.Visible = true;

                        // A relation file named after the order under envio_cfe\relacao links it
                        // to an already generated document while the order has no note number. Its
                        // text must split into exactly three '|' parts, the first equal to the
                        // order number; the third names the XML under enviados_cfe in a folder
                        // named by emission year and month (yyyyMM).
                        string arqsat = Path.Combine(Nt_04_00.nt_04_00.envio_cfe, "relacao", txtPedido.Text + "_relacao.txt");
                        if (File.Exists(arqsat))
                        {
                            if (Convert.ToInt32(dtPedido.Rows[0]["nota"]) == 0)
                            {
                                StreamReader arq = new StreamReader(arqsat);
                                string str = arq.ReadToEnd();

                                if (!string.IsNullOrEmpty(str.Trim()))
                                {
                                    string[] partes = str.Split('|');
                                    if (partes.Length == 3)
                                    {
                                        if (partes[0] == txtPedido.Text)
                                        {
                                            string caminho = Nt_04_00.nt_04_00.enviados_cfe + dtEmissao.Value.ToString("yyyyMM") + "\\" + partes[2] + ".xml";
                                            if (File.Exists(caminho))
                                            {
                                                StreamReader arq2 = new StreamReader(caminho);
                                                xml_gerado_Sat = arq2.ReadToEnd();
                                                arq2.Close();

                                                // The stored XML is recorded only with an open cash
                                                // register: when id_caixa is non-zero after
                                                // AbrirCaixa, values are saved, the order is
                                                // reloaded with tipo 0 and EstornoConcluido runs;
                                                // with id_caixa 0 the user is told and the form
                                                // closes.
                                                AbrirCaixa();

                                                if (id_caixa != 0)
                                                {
                                                    ColocandoValores();
                                                    impressao_direta = false;
                                                    SalvarDados();
                                                    CarregarPedidoCompleto(0, "");
                                                    EstornoConcluido();
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Não foi possível abrir este pedido sem abrir o caixa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    Close();
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi encontrado o XML já gerado do CF-e!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                }

                                // The relation file is opened and closed only inside this branch,
                                // when the order has no note number.
                                arq.Close();
                                arq.Dispose();
                            }
                        }
                    }
                }
                catch { }
            }
            catch (Exception ex)
            {
                // Any failure leaves the form empty: tables cleared, panels hidden, buttons off,
                // editing tabs removed with only monitoring kept, and pedido_carregado false.
                LimpaDados(true, true, true, true, true, true, true);
                EsconderMostrarPaineisNota(false);
                btnGerarNFe.Enabled = false;
                btnTestarSAT.Enabled = false;

                tabMae.TabPages.Remove(tabOutros);
                tabMae.TabPages.Remove(tabImportacao);
                tabMae.TabPages.Remove(tabPreview);
                tabMae.TabPages.Remove(tabXML);

                if (!tabMae.Contains(tabMonitoracao))
                    tabMae.TabPages.Add(tabMonitoracao);

                tabMae.TabPages.Remove(tabConfig);

                pedido_carregado = false;

                // Empty messages are the silent aborts thrown above; all others go to relata_erros
                // with the method name and stack trace and then to a message box, whose own
                // failure is ignored.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    sqlPadrao.relata_erros(this.Name, ex.Message, "CarregarPedidoCompleto()", ex.StackTrace);

                    try
                    {
                        MessageBox.Show(ex.Message,
                            "Atenção!",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    catch (Exception)
                    {
                    }

                }
            }


        }
    }
}
