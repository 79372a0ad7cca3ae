/*
 * Drives the service-invoice (RPS) entry form: guarding close, laying out tabs on resize, loading
 * issuer and service-code data, picking services and customers through modal search dialogs, and
 * resetting the form for a new entry. The usual path is tbrNovo_Click → Novo →
 * btnPesquisaTomador_Click → BuscaProduto → GeraDiscriminacao. BuscaProduto appends an item row to
 * dtServicos, and GeraDiscriminacao rebuilds the description text from that table. The shared
 * field tipo_busca_servico must be set before the search dialog opens, because
 * gridbusca_DoubleClick reads it to decide what a double-clicked row does. The customer handler
 * reads dtEmitente.Rows[0], so CarregarDadosEmitente must already have loaded an issuer row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mestre.classes;
using Meus_Controles;
using nota;
using padrao;
using System.Data;
using System.Net.Mail;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;

using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Npgsql;

using Ionic.Zip;


using System.Net.Http;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// The close decision has three outcomes. With the DANFE or monitoring tab selected,
        /// closing is cancelled and the user is sent back to the RPS tab, so the first close
        /// attempt only leaves that tab. When the static Ns_04_20.ns_04_20.protocolandoRPS flag is
        /// false, the child ns_04_20 is closed and disposed and the form closes. Otherwise a
        /// warning is shown and closing is cancelled.
        /// </summary>
        void Ns_04_00_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tabMae.SelectedTab == tabDanfe || tabMae.SelectedTab == tabMonitoracao)
            {
                // Setting Cancel keeps the form open, and the return skips the protocol check for
                // this attempt.
                e.Cancel = true;
                tabMae.SelectedTab = tabRPS;

                return;
            }
            else if (Ns_04_20.ns_04_20.protocolandoRPS == false)
            {
                // Reached only when no protocol is running, so e.Cancel stays false and the form
                // goes on closing after the child is released.
                ns_04_20.Close();
                ns_04_20.Dispose();
                return;
            }

            // The balloon shows for 5000 ms, and cancelling keeps the form open as long as
            // protocolandoRPS stays true.
            ns_04_00.nfIcon.ShowBalloonTip(5000, "Protocolação em andamento!", "Um RPS está sendo protocolada, por favor aguarde até finalizá-lo.", ToolTipIcon.Warning);
            e.Cancel = true;
        }

        void Ns_04_00_Resize(object sender, EventArgs e)
        {
            // The height comes from two control positions. For example, pnInferior.Top 600 and
            // tabMae.Top 50 give 600 + 50 − 80 = 570.
            tabMae.Height = pnInferior.Top + tabMae.Top - 80;
            // The monitoring child is kept 100 px smaller than the monitoring tab in each
            // dimension.
            ns_04_20.Height = this.tabMonitoracao.Height - 100;
            ns_04_20.Width = this.tabMonitoracao.Width - 100;

            // In Normal state with the monitoring tab selected, the surrounding panels are hidden,
            // the tab control fills the form and the window is maximized. After maximizing,
            // WindowState is no longer Normal, so a later Resize skips this block.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                if (this.tabMae.SelectedTab == tabMonitoracao)
                {
                    this.painelGradiente_Controles.Visible = false;
                    this.tabMae.Dock = DockStyle.Fill;
                    this.pnInferior.Visible = false;
                    this.PnPesquisas.Visible = false;

                    this.painelGradiente_Controles.Visible = false;
                    this.tabMae.Dock = DockStyle.Fill;
                    this.pnInferior.Visible = false;
                    this.PnPesquisas.Visible = false;

                    this.WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Loads the issuer (emitente) for the current Empresa and copies its fields into the
        /// issuer labels. If no row comes back, the labels, GeradorXML and
        /// inscricao_municipal_prestador keep their earlier values. Name and address texts pass
        /// through RemoverAcentos and then RemoverCaracteresEspeciais. dtEmitente stays loaded for
        /// btnPesquisaTomador_Click, which reads Rows[0] from it.
        /// </summary>
        public void CarregarDadosEmitente()
        {
            dtEmitente = SQLPadrao.CarregaDiversos(" AND d.record_id = " + Empresa.ToString(), new List<string> { "1" });

            if (dtEmitente.Rows.Count > 0)
            {
                // The label Tags carry ids: the CNPJ label holds the issuer's record_id and the
                // city label holds codigo_municipio.
                lblCNPJEmitente.Tag = dtEmitente.Rows[0]["record_id"].ToString();
                lblCNPJEmitente.Text = utilitarios.RetornaMascaraCPFCNPJ(dtEmitente.Rows[0]["cgc_cic"].ToString());
                lblIEEmitente.Text = dtEmitente.Rows[0]["inscricao_municipal"].ToString();
                lblRazaoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["nome"].ToString()));
                lblCEPEmitente.Text = utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString());
                lblEnderecoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["endereco"].ToString()));
                lblNumeroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["numero_imovel"].ToString()));
                lblBairroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["bairro"].ToString()));
                lblCidadeEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["cidade"].ToString()));
                lblCidadeEmitente.Tag = dtEmitente.Rows[0]["codigo_municipio"].ToString();
                lblUFEmitente.Text = dtEmitente.Rows[0]["estado"].ToString();
                lblComplementoEmitente.Text = dtEmitente.Rows[0]["complemento"].ToString();
                // Convert.ToInt32 throws if sistema_nfse is DBNull, and that would stop the load
                // here after the labels are already filled.
                GeradorXML = Convert.ToInt32(dtEmitente.Rows[0]["sistema_nfse"]);


                inscricao_municipal_prestador = dtEmitente.Rows[0]["inscricao_municipal"].ToString();

            }
        }

        /// <summary>
        /// Fills the service-code table and combos, ordered by code. A helper column codigo2
        /// left-pads each code to four digits, so a text sort follows numeric order: "7" and "12"
        /// become "0007" and "0012" and sort in that order, while the raw strings would put "12"
        /// first. Codes longer than four characters are left unchanged.
        /// </summary>
        private void carrega_servicos()
        {
            servicos_.carrega_servicos();

            dtCodigosServicos.Rows.Clear();

            if (!servicos_.dtServicoes.Columns.Contains("codigo2"))
                servicos_.dtServicoes.Columns.Add("codigo2", typeof(string));

            for (int i = 0; i < servicos_.dtServicoes.Rows.Count;i++ )
            {
                servicos_.dtServicoes.Rows[i]["codigo2"] = servicos_.dtServicoes.Rows[i]["codigo"].ToString().PadLeft(4, '0');
            }

            DataView dvDados = new DataView(servicos_.dtServicoes);

            dvDados.Sort = "codigo2";

            dtCodigosServicos.Rows.Clear();

            // The sorted view is copied into a new table and merged into the cleared
            // dtCodigosServicos, so that table holds the rows in codigo2 order.
            dtCodigosServicos.Merge(dvDados.ToTable());

            cbCodServico.Items.Clear();
            cbServPadrao.Items.Clear();
            cod_servico.Items.Clear();
            // cod_servico starts with a "-" entry, so its item indexes are one higher than the
            // matching row indexes.
            cod_servico.Items.Add("-");

            if (dtCodigosServicos.Rows.Count > 0)
            {
                for (int i = 0; i < dtCodigosServicos.Rows.Count; i++)
                {
                    // cbServPadrao and cbCodServico are filled in the same loop with the same
                    // duplicate check, so their item indexes line up. Novo depends on this when it
                    // copies cbServPadrao.SelectedIndex into cbCodServico.
                    if (!cbServPadrao.Items.Contains(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString()))
                        cbServPadrao.Items.Add(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString());

                    if (!cbCodServico.Items.Contains(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString()))
                        cbCodServico.Items.Add(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString());

                    // cbServAtivGrid is not cleared in this method and has no duplicate check, so
                    // it receives every row as "codigo - descricao".
                    cbServAtivGrid.Items.Add(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString());


                    cod_servico.Items.Add(dtCodigosServicos.Rows[i]["codigo"]?.ToString() + " - " + dtCodigosServicos.Rows[i]["descricao"]?.ToString());
                }
            }
        }

        /// <summary>
        /// Replaces dtParametros with this company's parameter rows for a fixed list of item
        /// numbers, sorted by item. Because of the LEFT JOIN, a parameter whose campo_valor matches
        /// no contas row of the same company still appears, with a null conta.
        /// </summary>
        public void VerificaParametros()
        {
            comandos_sql SQL = new comandos_sql();
            dtParametros.Rows.Clear();
            dtParametros.Merge(SQL.RetornaDataSet("SELECT ep.item, ep.status, ep.campo_valor,  ep.campo_string, c.descricao as conta " +
                " FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id " +
                " WHERE ep.item in (2, 7, 26,39,40, 48, 50, 52, 54,58,71,112) AND ep.empresa_id = " + Empresa + " ORDER BY ep.item").Tables[0]);
        }

        /// <summary>
        /// Appends one specific financial-parameter row built from the given values. It does not
        /// check for an existing row with the same tax description.
        /// </summary>
        public void CriaConta(string desc, int aux_conta, string descConta, int id, string nome)
        {
            DataRow dr = dtParametrosFinanceirosEspecificos.NewRow();

            dr["descricaoImposto"] = desc;
            dr["auxiliar_conta"] = aux_conta;
            dr["conta"] = descConta;
            dr["diversos_id"] = id;
            dr["nome"] = nome;

            dtParametrosFinanceirosEspecificos.Rows.Add(dr);
        }

        /// <summary>
        /// Reads the account linked to titulos = 5 for this company and keeps only the first row.
        /// With no row, conta_duplicata keeps its previous value.
        /// </summary>
        public void CarregaContaDuplicata()
        {
            comandos_sql SQL = new comandos_sql();
            DataTable dt = SQL.RetornaDataSet("SELECT conta FROM contatitulos WHERE empresa = " + Empresa + " and titulos = 5").Tables[0];

            if (dt.Rows.Count > 0)
                conta_duplicata = Convert.ToInt32(dt.Rows[0]["conta"]);
        }

        private void btnLocaServPadrao_Click(object sender, EventArgs e)
        {
            // Mode 0 means the chosen service becomes the default service. A new dialog is created
            // on each click, so the DoubleClick handler is attached to a fresh grid each time.
            tipo_busca_servico = 0;
            re_05_00 = new Re_05_00(Name);
            re_05_00.rbServico.Checked = true;

            re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
            re_05_00.ShowDialog();
        }

        /// <summary>
        /// Handles a double-click in the search dialog's grid. The dialog is found as the grid's
        /// Parent, so the grid must sit directly inside Re_05_00. The clicked code is looked up in
        /// dtEstoque, with quotes doubled for the filter, so O'Neil becomes 'O''Neil'. Any
        /// exception is swallowed, including when there is no current row or no matching row (dr[0]
        /// out of range), and then the click does nothing.
        /// </summary>
        void gridbusca_DoubleClick(object sender, EventArgs e)
        {
            Grid3 g = sender as Grid3;

            re_05_00 = (Re_05_00)g.Parent;
            try
            {
                DataRow[] dr = re_05_00.dtEstoque.Select("codigo='" + re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString().Replace("'", "''") + "'");

                if (tipo_busca_servico == 0)
                {
                    // In mode 0 the default-service fields take the code, name, record_id (in Tag)
                    // and nbs, and the dialog closes.
                    txtCodServicoPadrao.Text = dr[0]["codigo"].ToString();
                    txtDescServPadrao.Text = dr[0]["nome"].ToString();
                    txtCodServicoPadrao.Tag = dr[0]["record_id"].ToString();
                    nbs_padrao = dr[0]["nbs"].ToString();
                    
                    re_05_00.Close();
                }
                else if (tipo_busca_servico == 1) {

                    // In mode 1 the item is added to the current RPS and the dialog stays open, so
                    // several items can be picked in one session. The one-second tooltip confirms
                    // each insert, and a failure to show it is ignored.
                    BuscaProduto(dr[0]["codigo"].ToString(), dr[0]["nome"].ToString(), Convert.ToInt32(dr[0]["record_id"].ToString()), dr[0]["nbs"].ToString());

                    try
                    {
                        toolTip1.Show("Item inserido com sucesso!", re_05_00.btnFiltrar, 1000);
                    }
                    catch (Exception) { }
                } else if (tipo_busca_servico == 2)
                {
                    // In mode 2 the product is added to dtEspProduto with operator "+" and an
                    // empty imposto. Rows with an empty imposto are not matched by BuscaProduto's
                    // 'Total Serviço' lookup.
                    DataRow drTEmp = dtEspProduto.NewRow();

                    drTEmp["codigo"] = dr[0]["codigo"].ToString();
                    drTEmp["produto"] = dr[0]["nome"].ToString();
                    drTEmp["operador"] = "+";
                    drTEmp["imposto"] = "";

                    dtEspProduto.Rows.Add(drTEmp);
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Adds one service item to dtServicos and then rebuilds the description. An empty code
        /// returns at once. The unit price comes from sales table 1 (ev.tabela = 1), joined to the
        /// stock and unit tables. If no row matches, the user is told and nothing is added.
        /// </summary>
        public void BuscaProduto(string codigo, string descricao, int estoque_id, string nbs)
        {
            if (!string.IsNullOrEmpty(codigo))
            {
                comandos_sql SQL = new comandos_sql();
                DataTable dt = SQL.RetornaDataSet("SELECT ev.valor, e.unidade AS unidade_nro , u.abreviado AS unidade, e.codigo_servico, e.tipo AS tipo_produto " +
                    "FROM estoque_venda ev, estoque e, unidade u " +
                    "WHERE e.unidade = u.record_id " +
                    "AND e.empresa_id = ev.empresa_id " +
                    "AND e.codigo = ev.codigo " +
                    "AND ev.empresa_id = " + Empresa + " AND ev.codigo = '" + codigo.Replace("'", "''") + "' AND ev.tabela = 1").Tables[0];

                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Código do produto " + codigo + @" não localizado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    double valorunitario = 0;

                    if (dt.Rows.Count > 0)
                        valorunitario = Convert.ToDouble(dt.Rows[0]["valor"]);

                    // Only for the first item, cbCodServico is moved to the entry whose text
                    // before the first '-' equals the product's codigo_servico. For example, "0107
                    // - Consultoria" gives "0107". If no entry matches, the selection is left
                    // unchanged.
                    if (dtServicos.Rows.Count == 0)
                    {
                        for (int i = 0; i < cbCodServico.Items.Count; i++)
                        {
                            string[] texto_itens = cbCodServico.Items[i].ToString().Split('-');

                            if (texto_itens.Length > 0)
                            {
                                if (texto_itens[0].Trim() == dt.Rows[0]["codigo_servico"].ToString())
                                {
                                    cbCodServico.SelectedIndex = i;

                                    break;
                                }
                            }
                        }
                    }
                    DataRow drItem = dtServicos.NewRow();

                    drItem["estoque_id"] = estoque_id;
                    // The codigo_servico column of the item row stores the product code passed in,
                    // not the codigo_servico column from the query.
                    drItem["codigo_servico"] = codigo;
                    drItem["produto"] = descricao;
                    drItem["valor"] = valorunitario;

                    // The item's operator comes from a dtEspProduto rule for this code whose
                    // imposto is 'Total Serviço'. Without such a rule it defaults to "+".
                    DataRow[] dr = dtEspProduto.Select("codigo = '" + codigo.Replace("'", "''") + "' and imposto = 'Total Serviço'");

                    if (dr.Length > 0)
                        drItem["operador"] = dr[0]["operador"];
                    else
                        drItem["operador"] = "+";

                    drItem["unidade"] = dt.Rows[0]["unidade"];
                    drItem["unidade_nro"] = dt.Rows[0]["unidade_nro"];
                    // Each new item starts with quantity 1 and the unit price from the query.
                    drItem["quantidade"] = 1;
                    drItem["nbs"] = nbs;
                    drItem["tipo_produto"] = dt.Rows[0]["tipo_produto"];
                    
                    dtServicos.Rows.Add(drItem);
                    GeraDiscriminacao();
                }
            }
        }

        /// <summary>
        /// Rewrites txtDiscServico in full, so manual edits there are lost on each call. The
        /// default text comes first, then one line per live item: the name cut to 1024 characters,
        /// then " quantity+unit" if ckDiscUnidQtd is checked, then " R$ value" if
        /// ckImprimeDescValor is checked. For example, "Consultoria", 2, "H", 150 gives
        /// "Consultoria 2H R$ 150,00" under a pt-BR culture.
        /// </summary>
        public void GeraDiscriminacao()
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(txtTexoPadraoServicos.Text.Trim()))
                sb.AppendLine(txtTexoPadraoServicos.Text.Trim());

            string prod_valor = "";
            string prod_quant_unid = "";
            string produto = "";

            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                // Deleted and detached rows are skipped, because reading a deleted row's current
                // values throws DeletedRowInaccessibleException.
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted &&
                    dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    prod_valor = "";
                    prod_quant_unid = "";
                    produto = "";

                    if (dtServicos.Rows[i].RowState != DataRowState.Deleted &&
                        dtServicos.Rows[i].RowState != DataRowState.Detached)
                    {

                        if (ckDiscUnidQtd.Checked)
                            prod_quant_unid = " " + dtServicos.Rows[i]["quantidade"].ToString() + dtServicos.Rows[i]["unidade"].ToString();

                        if (ckImprimeDescValor.Checked)
                            prod_valor = " R$ " + Convert.ToDouble(dtServicos.Rows[i]["valor"]).ToString("n2");

                        produto = dtServicos.Rows[i]["produto"].ToString().Length > 1024 ? dtServicos.Rows[i]["produto"].ToString().Substring(0, 1024) : dtServicos.Rows[i]["produto"].ToString();
                        sb.AppendLine(produto + prod_quant_unid + prod_valor);
                    }
                }
            }

            txtDiscServico.Text = sb.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new activity row starts with −1 in valor_imposto and valor_municipal rather than
            // null.
            DataRow dr = dtServAtividade.NewRow();

            dr["valor_imposto"] = -1;
            dr["valor_municipal"] = -1;

            dtServAtividade.Rows.Add(dr);
        }

        private void btnLocServico_Click(object sender, EventArgs e)
        {
            // Mode 1 lets the dialog add items to the current RPS. After the modal dialog closes,
            // the validation routine runs once to cover everything that was added.
            tipo_busca_servico = 1;
            re_05_00 = new Re_05_00(Name);
            re_05_00.rbServico.Checked = true;

            re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
            re_05_00.ShowDialog();

            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Resets the form for a new RPS. limpando_dados is true for the whole reset and set back
        /// to false near the end. The working combos, rates and series are copied from the matching
        /// default ("Padrao") controls. Every data table for the current RPS is emptied, and the
        /// specific financial parameters are restored from dtParEspBk.
        /// </summary>
        public void Novo()
        {
            limpando_dados = true;

            HabilitarPaineis(true);

            numero_RPS = 0;

            tbrSalvarRPS.Enabled = false;
            tbrEnviarRPS.Enabled = false;
            tbrEstornarRPS.Visible = false;
            tbrCancelarRPS.Visible = false;
            tbrSubstituir.Visible = false;
            tbrImprimir.Visible = false;
            tbrBaixar.Visible = false;

            cbTipoRPS.SelectedIndex = 0;

            plano_pagto_cliente = 0;

            dtEmissao.Value = DateTime.Now;
            // SelectedIndex is copied by position, so each working combo must hold its items in
            // the same order as its default combo.
            cbOpcaoSimples.SelectedIndex = cbOpcSimplesPadrao.SelectedIndex;
            cbOperacao.SelectedIndex = cbOperacaoPadrao.SelectedIndex;
            cbTributacao.SelectedIndex = cbTribPadrao.SelectedIndex;
            cbTipo.SelectedIndex = cbTipoPadrao.SelectedIndex;
            cbIncentivador.SelectedIndex = cbIncentivadorPadrao.SelectedIndex;
            cbCodServico.SelectedIndex = cbServPadrao.SelectedIndex;

            ckGerarFinanceiro.Checked = ckNaoGerarFinanceiroPadrao.Checked;
            // The handler is called directly because assigning an unchanged Checked value does not
            // raise CheckedChanged. Calling it makes the dependent state match either way.
            ckGerarFinanceiro_CheckedChanged(new object(), new EventArgs());
            txtSerie.Text = txtSerie.Text;

            txtNFs.Text = "0";
            txtRPS.Text = "0";

            dtErrosXML.Rows.Clear();
            dtDiversos.Rows.Clear();
            dtRPS.Rows.Clear();
            dtServicos.Rows.Clear();
            dtFinanceiro.Rows.Clear();
            dtPedido.Rows.Clear();
            dtPedidoItem.Rows.Clear();
            dtCaixaMovimento.Rows.Clear();

            dtParametrosFinanceirosEspecificos.Rows.Clear();
            // Merging into the cleared table with preserveChanges true and MissingSchemaAction.Add
            // restores the backed-up rows and adds any columns the backup has that the table
            // lacks.
            dtParametrosFinanceirosEspecificos.Merge(dtParEspBk, true, MissingSchemaAction.Add);

            txtDiscServico.Clear();
            txtMsgImposto.Text = "VAL APROX TRIBUTOS R$ 0,00";

            txtAliquotaISS.Text = txtISSPadrao.Text;
            txtAliquotaIRRF.Text = txtIRRFPadrao.Text;
            txtAliquotaInss.Text = txtInssPadrao.Text;
            txtAliquotaPIS.Text = txtPisPadrao.Text;
            txtAliquotaCofins.Text = txtCofinsPadrao.Text;
            txtAliquotaCSLL.Text = txtCSLLPadrao.Text;
            txtSerie.Text = txtSeriePadrao.Text;

            txtValorISS.Text = "0,00";
            txtValorIRRF.Text = "0,00";
            txtValorINSS.Text = "0,00";
            txtValorPIS.Text = "0,00";
            txtValorCofins.Text = "0,00";
            txtValorCSLL.Text = "0,00";

            txtDescIncondicionado.Text = "0,00";
            txtDescCondicionado.Text = "0,00";

            txtValorISSRetido.Text = "0,00";
            txtTotalReceber.Text = "0,00";
            txtTotalServico.Text = "0,00";
            txtValorLiquido.Text = "0,00";
            txtBaseCalculo.Text = "0,00";
            txtDeducao.Text = "0,00";
            txtOutrasRetencoes.Text = "0,00";
            txtPedido.Text = "0";

            txtRPS.Text = "0";
            txtNFs.Text = "0";

            txtPesqPedido.Text = "";
            txtPesqRPS.Text = "";
            txtPesqNFs.Text = "";

            tomador_id = 0;
            lblCNPJTomador.Text = "";
            lblIMTomador.Text = "";
            lblNomeTomador.Text = "";
            lblCEPTomador.Text = "";
            lblEnderecoTomador.Text = "";
            lblNroTomador.Text = "";
            lblComplementoTomador.Text = "";
            lblBairroTomador.Text = "";
            lblCidadeTomador.Text = "";
            lblCidadeTomador.Tag ="";
            lblUFTomador.Text = "";
            lblTipoRegime.Text = "";
            valor_aprox_tributos = 0.0;
            inscricao_estadual = "";

            txtCEPPrestacao.Text = "";
            txtEnderecoPrestacao.Text = "";
            txtNumeroPrestacao.Text = "";
            txtBairroPrestacao.Text = "";
            txtComplementoPrestacao.Text = "";
            // The service-location UF and city go back to the values shown in the prestação
            // labels, while the address fields are emptied.
            cbUFPrestacao.Text = lblUFPrestacao.Text;
            cbCidadePrestacao.Text = lblCidadePrestacao.Text;

            base_iss = Convert.ToDecimal(0);
            base_irrf = Convert.ToDecimal(0);
            base_pis = Convert.ToDecimal(0);
            base_cofins = Convert.ToDecimal(0);
            base_csll = Convert.ToDecimal(0);
            base_inss = Convert.ToDecimal(0);

            rps_fechado = false;
            lblSituacao.Text = "A gerar";
            txtRPSubst.Text = "0";
            txtCodigoObra.Clear();
            txtCodigoArt.Clear();
            cbISSRetido.SelectedIndex = cbIssRetPadrao.SelectedIndex;
            rbMostraFinanceiro.Checked = true;

            drTomador = null;

            // The XML and DANFE tabs are added back if they were removed, so each new RPS starts
            // with both tabs present.
            if (!tabMae.Contains(tabXML))
                tabMae.TabPages.Add(tabXML);

            if (!tabMae.Contains(tabDanfe))
                tabMae.TabPages.Add(tabDanfe);

            wbXML.Navigate("");
            limpando_dados = false;

            pnTopoFinanceiro.Enabled = true;
        }

        /// <summary>
        /// Opens the customer (tomador) search. For every company except 246339 it sets TipoFiltro
        /// = 1. When a row is returned, it fills the customer labels and stores the row in
        /// drTomador. The service address is always taken from the customer. The service UF and
        /// city come from the issuer when ckCidadePrestacao is checked, and from the customer
        /// otherwise. A cancelled search (null drRetorno) changes nothing.
        /// </summary>
        private void btnPesquisaTomador_Click(object sender, EventArgs e)
        {
            ge_63_00 = new Ge_63_00(Name);
            if (Empresa != 246339)
            {
                ge_63_00.TipoFiltro = 1;
            }
            ge_63_00.label_Controles.Text = "PESQUISA TOMADOR";
            ge_63_00.ShowDialog();

            if (ge_63_00.drRetorno != null)
            {
                this.drTomador = ge_63_00.drRetorno;

                // Convert.ToInt32 on record_id throws if the returned row has DBNull there.
                tomador_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"]);
                lblCNPJTomador.Tag = ge_63_00.drRetorno["record_id"].ToString();
                lblCNPJTomador.Text = utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString());
                lblIMTomador.Text = ge_63_00.drRetorno["inscricao_municipal"].ToString();

                inscricao_estadual = ge_63_00.drRetorno["inscricao_estadual"].ToString();
                lblNomeTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["nome"].ToString()));
                lblCEPTomador.Text = utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());
                lblEnderecoTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
                lblNroTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
                lblBairroTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
                lblCidadeTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["cidade"].ToString()));
                lblCidadeTomador.Tag = ge_63_00.drRetorno["codigo_municipio"].ToString();
                lblUFTomador.Text = ge_63_00.drRetorno["estado"].ToString();
                lblComplementoTomador.Text = ge_63_00.drRetorno["complemento"].ToString();

                lblTipoRegime.Text = VerificaRegime(ge_63_00.drRetorno["tipo_empresa"].ToString());

                // An empty or null plano_pagamento leaves the customer without a payment plan (0).
                string plano_pagamento = ge_63_00.drRetorno["plano_pagamento"].ToString();
                plano_pagto_cliente = string.IsNullOrWhiteSpace(plano_pagamento) ? 0 : Convert.ToInt32(plano_pagamento);

                txtEnderecoPrestacao.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
                txtNumeroPrestacao.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
                txtBairroPrestacao.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
                txtComplementoPrestacao.Text = ge_63_00.drRetorno["complemento"].ToString();
                txtCEPPrestacao.Text = utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());

                if (ckCidadePrestacao.Checked)
                {
                    // This branch reads dtEmitente.Rows[0], so it throws if CarregarDadosEmitente
                    // has not loaded an issuer row.
                    cbUFPrestacao.Text = dtEmitente.Rows[0]["estado"].ToString();
                    cbUFInc.Text = dtEmitente.Rows[0]["estado"].ToString();

                    // Each city combo is cleared and given the single chosen city, so its Text
                    // matches its only item.
                    cbCidadePrestacao.Items.Clear();
                    cbCidadePrestacao.Items.Add(dtEmitente.Rows[0]["cidade"].ToString());
                    cbCidadePrestacao.Text = dtEmitente.Rows[0]["cidade"].ToString();

                    cbCidadeInc.Items.Clear();
                    cbCidadeInc.Items.Add(dtEmitente.Rows[0]["cidade"].ToString());
                    cbCidadeInc.Text = dtEmitente.Rows[0]["cidade"].ToString();
                }
                else
                {

                    cbUFPrestacao.Text = ge_63_00.drRetorno["estado"].ToString();
                    cbUFInc.Text = ge_63_00.drRetorno["estado"].ToString();

                    cbCidadePrestacao.Items.Clear();
                    cbCidadePrestacao.Items.Add(ge_63_00.drRetorno["cidade"].ToString());
                    cbCidadePrestacao.Text = ge_63_00.drRetorno["cidade"].ToString();

                    cbCidadeInc.Items.Clear();
                    cbCidadeInc.Items.Add(ge_63_00.drRetorno["cidade"].ToString());
                    cbCidadeInc.Text = ge_63_00.drRetorno["cidade"].ToString() ;
                }

                if(dtParametrosFinanceirosEspecificos.Rows.Count > 0)
                {
                    // If a 'IMPOSTOS' parameter row exists, it is pointed at the chosen customer's
                    // id and name. Other parameter rows are left unchanged.
                    DataRow[] dr = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'IMPOSTOS'");

                    if(dr.Length > 0)
                    {
                        dr[0]["diversos_id"] = ge_63_00.drRetorno["record_id"];
                        dr[0]["nome"] = ge_63_00.drRetorno["nome"];
                    }
                }

                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                                
            }
        }

        /// <summary>
        /// The order of steps sets up a new entry: reset the form, choose a customer, and then, if
        /// there are still no items, add the default service. If the grid is still empty, for
        /// example because no default service is set or its code was not found, the service search
        /// opens.
        /// </summary>
        private void tbrNovo_Click(object sender, EventArgs e)
        {
            Novo();

            btnPesquisaTomador_Click(new object(), new EventArgs());

            pnServicos.Focus();

            if (dtServicos.Rows.Count == 0)
            {
                // Convert.ToInt32 of a null Tag gives 0. If no default service was ever chosen,
                // the code text is also empty, so BuscaProduto returns without adding anything.
                BuscaProduto(txtCodServicoPadrao.Text, txtDescServPadrao.Text, Convert.ToInt32(txtCodServicoPadrao.Tag), nbs_padrao);
            }

            if (gridServicos.Rows.Count == 0)
                btnLocServico_Click(new object(), new EventArgs());

            // Validation runs once more after the customer and the items are in place.
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

        }
    }
}
