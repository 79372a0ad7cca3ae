/*
 * Loads a sales order or an issued NFC-e into the form's tables and drives the main action button.
 * CarregarPedido fills dtPedido (and dtVendedor) from cash movements, CarregarPedidoItem fills
 * dsNotas with the order's items and computed tax values, and CarregarNotaItem moves those rows
 * into dtPedidoItem before reloading dsNotas from the stored note items, so it must run after
 * CarregarPedidoItem. The key handlers start loading through CarregarPedidoCompleto, by order
 * number or by note number. btnGerarNFe_Click picks generation, reversal or cancellation from the
 * button caption. It uses gerando_documento and the button's Enabled state to block a second run
 * while one is in progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    public partial class Nt_08_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Chooses its action from the exact button caption, so any other caption does nothing. The
        /// flag and the disabled button stop repeated clicks while a document is processed, and
        /// each error path below resets both.
        /// </summary>
        public void btnGerarNFe_Click(Object sender, EventArgs e)
        {
            gerando_documento = true;
            btnGerarNFe.Enabled = false;
            if (btnGerarNFe.Text == "Gerar NFC-e")
            {
                // Reads the first character of the emission type as a number. Any value other than
                // 1 is treated as contingency and appends the contingency notice with the current
                // date and time to the additional data.
                if (Convert.ToInt32(cbTipoEmissao.Text.Substring(0, 1)) != 1)
                {
                    txtDadosAdicionais.AppendText("\rDANFE EM CONTINGÊNCIA - IMPRESSO EM DECORRÊNCIA DE PROBLEMAS TÉCNICOS. DATA/HORA DA ENTRADA EM CONTINGÊNCIA : " + System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
                }

                // Builds a borderless progress window with its gradient controls hidden and shows
                // it before validation, so its lblOcorrencia can report progress.
                nt_02_10_geraNota = new Nt_02_10("tabCriaNota", "", null);
                nt_02_10_geraNota.Size = new Size(598, 350);
                nt_02_10_geraNota.painelGradiente_Controles.Visible = false;
                nt_02_10_geraNota.FormBorderStyle = FormBorderStyle.None;
                nt_02_10_geraNota.Show();
                // Each stage runs only if dtErrosXML is still empty: prevalidation, then XML
                // generation and validation, then filling the values.
                this.PrevalidacaoNFe();
                if (dtErrosXML.Rows.Count == 0)
                {
                    this.GeraValidaXML();
                    if (dtErrosXML.Rows.Count == 0)
                    {
                        this.ColocandoValores();

                        // caminho_xml is set here only when the XML version is "4.00". For any
                        // other version it keeps its previous value.
                        if (MontaNFe.versao_xml == "4.00")
                            caminho_xml = MontaNFe.MontaXMLNFCe(true);

                        nt_02_10_geraNota.lblOcorrencia.Text = "Salvando a nota...";

                        // Saving runs on the background worker. The form stays disabled, and this
                        // method does not re-enable it on the success path.
                        bgGeraNota.RunWorkerAsync();
                        this.Enabled = false;
                    }
                }
                // Reached whenever a validation stage left errors, so the user can correct the
                // data and click again.
                if (dtErrosXML.Rows.Count > 0)
                {
                    gerando_documento = false;
                    btnGerarNFe.Enabled = true;
                }
            }
            else if (btnGerarNFe.Text == "Estornar NFC-e")
            {
                try
                {
                    // Reads the first dtPedido row. CarregarPedido turns an empty status_cx into
                    // true, so an order with no linked cash register passes this check, and only
                    // an explicit closed status stops it.
                    if (!Convert.ToBoolean(dtPedido.Rows[0]["status_cx"]))
                        throw new Exception("Não é possível estornar um pedido cujo caixa do dia está fechado! Se houver necessidade de estornar o pedido, entre no menu Movimentos->Fechamento do Caixa e estorne o caixa do dia " + Convert.ToDateTime(dtPedido.Rows[0]["emissao"]).ToString("dd/MM/yyyy") + ".");
                    // Users whose TipoUsuario is not 2 must be released through the Pa_20_00
                    // dialog. If its libera flag is false, the exception aborts the operation
                    // before anything is reversed.
                    if (!(Mestre.Ge_00_00.mestre.TipoUsuario == 2))
                    {
                        padrao.Pa_20_00 dt = new padrao.Pa_20_00();
                        dt.ShowDialog();
                        if (!dt.libera) throw new Exception("Somente o gerente pode estornar um pedido cujo financeiro esteja fechado!");
                    }
                    // After MontaEstorno, the button is re-enabled only when aut_fechar_tela is
                    // false. When it is true, the flag stays set and the button stays disabled.
                    this.MontaEstorno();
                    if (!aut_fechar_tela)
                    {
                        gerando_documento = false;
                        btnGerarNFe.Enabled = true;
                    }
                }
                catch (System.Exception ex)
                {
                    // Logs the failure with the form name and stack trace, shows only the message,
                    // then resets the in-progress flag and the button so the user can retry.
                    sqlPadrao.relata_erros(this.Name, ex.Message, "btnGerarNFe_Click()", ex.StackTrace);
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gerando_documento = false;
                    btnGerarNFe.Enabled = true;
                }
            }
            else if (btnGerarNFe.Text == "Cancelar NFCe")
            {
                // Uses the same register and authorization checks as the reversal branch and also
                // calls MontaEstorno. On success it leaves gerando_documento set and the button
                // disabled.
                try
                {
                    if (!Convert.ToBoolean(dtPedido.Rows[0]["status_cx"]))
                        throw new Exception("Não é possível estornar um pedido cujo caixa do dia está fechado! Se houver necessidade de estornar o pedido, entre no menu Movimentos->Fechamento do Caixa e estorne o caixa do dia " + Convert.ToDateTime(dtPedido.Rows[0]["emissao"]).ToString("dd/MM/yyyy") + ".");
                    if (!(Mestre.Ge_00_00.mestre.TipoUsuario == 2))
                    {
                        padrao.Pa_20_00 dt = new padrao.Pa_20_00();
                        dt.ShowDialog();
                        if (!dt.libera) throw new Exception("Somente o gerente pode estornar um pedido cujo financeiro esteja fechado!");
                    }
                    this.MontaEstorno();
                }
                catch (System.Exception ex)
                {
                    sqlPadrao.relata_erros(this.Name, ex.Message, "btnGerarNFe_Click()", ex.StackTrace);
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gerando_documento = false;
                    btnGerarNFe.Enabled = true;
                }
            }
        }
        /// <summary>
        /// This overload takes the typed text box and, unlike the public overload, also clears
        /// gerando_documento before loading by order number (tipo 0).
        /// </summary>
        private void txtPedido_PreviewKeyDown(Meus_Controles.TextBox_global txtPedido, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                // Clearing cnpj_cfp_enviado makes the next load start with no recipient document
                // number.
                cnpj_cfp_enviado = "";
                gerando_documento = false;
                CarregarPedidoCompleto(0, "");
            }
        }
        /// <summary>
        /// Puts the header combos back to their defaults: finality NORMAL, first entries for exit
        /// date, emission type and model, and the second entry for consumer presence. It then
        /// reloads the IPI classification codes.
        /// </summary>
        public void InicializaValores()
        {
            cbFinalidade.Text = "NORMAL";
            cbDataSaida.SelectedIndex = 0;
            cbTipoEmissao.SelectedIndex = 0;
            cbPresencaConsumidor.SelectedIndex = 1;
            if (cbModelo.SelectedIndex < 0) cbModelo.SelectedIndex = 0;
            cbModelo.SelectedIndex = 0;
            CarregaCodEnqIPI();
        }
        /// <summary>
        /// Changes only the direct Panel children of tabNota. Panels nested inside them follow
        /// their parent's visibility, and non-panel controls are left as they are.
        /// </summary>
        public void EsconderMostrarPaineisNota(bool mostrar)
        {
            foreach (Control c in tabNota.Controls)
            {
                if (c is Panel) c.Visible = mostrar;
            }
        }
        /// <summary>
        /// Replaces cod_enquadra with a new result from enquadramento_ipi.MontaEnquadramento each
        /// time it is called.
        /// </summary>
        public void CarregaCodEnqIPI()
        {
            Mestre.classes.enquadramento_ipi enq_ipi = new Mestre.classes.enquadramento_ipi();
            cod_enquadra = enq_ipi.MontaEnquadramento();
        }
        /// <summary>
        /// Both country tables are cleared first, so repeated calls don't duplicate rows. Countries
        /// with a null name are excluded, and the rest come ordered by name.
        /// </summary>
        public void PreenchePaises()
        {
            Mestre.classes.comandos_sql consulta = new Mestre.classes.comandos_sql();
            dtPais.Rows.Clear();
            dtPaisISSQN.Rows.Clear();

            dtPais.Merge(consulta.RetornaDataSet(
                "SELECT " +
                    " * " +
                    " FROM  pais " +
                    " WHERE NOME is not null ORDER BY nome").Tables[0], true, MissingSchemaAction.Add);

            // dtPaisISSQN is filled from dtPais instead of a second query, so both lists hold the
            // same rows.
            dtPaisISSQN.Merge(dtPais, true, MissingSchemaAction.Add);
        }
        /// <summary>
        /// Compares Name against each open MDI child of the main form and returns on the first
        /// match. When the name is "Ge_23_23", the match is also stored in ge_23_00 as a
        /// financeiro.Ge_23_23.
        /// </summary>
        public bool Verifica_Aberto(string nome_form)
        {

            for (int i = 0; i < Mestre.Ge_00_00.mestre.MdiChildren.GetLength(0); i++)
            {
                if (Mestre.Ge_00_00.mestre.MdiChildren[i].Name == nome_form)
                {
                    if (nome_form == "Ge_23_23")
                    {
                        ge_23_00 = (financeiro.Ge_23_23)Mestre.Ge_00_00.mestre.MdiChildren[i];
                    }
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Unlike the merge-based loaders, this replaces dtContaCredito with a new table holding
        /// the auxiliar code and description of the accounts linked in contatitulos for the current
        /// company under the filters shown.
        /// </summary>
        public void PegaContaCredito()
        {
            Mestre.classes.comandos_sql consulta = new Mestre.classes.comandos_sql();
            dtContaCredito = consulta.RetornaDataSet(
                " SELECT " +
                " co.auxiliar, " +
                " co.descricao " +
                " FROM contatitulos c,contas co " +
                " WHERE c.empresa =" + Empresa.ToString() +
                " " +
                " AND c.tipo = 2 " +
                " AND c.titulos = 5 " +
                " AND co.auxiliar = c.conta " +
                " AND co.empresa_id = c.empresa").Tables[0];

        }


        /// <summary>
        /// Clears and reloads the base reduction codes with their IBS/CBS reduction percentages and
        /// indicator flags, ordered by codigo.
        /// </summary>
        public void CarregarDadosIBSCBS()
        {
            Mestre.classes.comandos_sql consulta = new Mestre.classes.comandos_sql();
            dtDadosIBSCBS.Rows.Clear();
            dtDadosIBSCBS.Merge(consulta.RetornaDataSet(
            "SELECT " +
            " codigo, " +
            " pred_ibs, " +
            " pred_cbs, " +
            " ind_redutorbc, " +
            " ind_trib_regular, " +
            " ind_credito_presumido, " +
            " ind_mono, " +
            " ind_mono_reten, " +
            " ind_mono_ret, " +
            " ind_mono_dif " +
            " FROM reducao_base " +
            " ORDER BY codigo").Tables[0]);
        }
        /// <summary>
        /// Returns false only when the query matched more than one distinct order number. In that
        /// case the Nt_02_60 chooser is shown with the rows. Otherwise it returns true, even when
        /// no row was found.
        /// </summary>
        public bool CarregarPedido(int tipo, string nSerieSat)
        {
            string sqlPedidoNota = "";
            string qr_modelo = "";
            string serie_sat = "";
            string qr_nota = "";

            // tipo 0 filters by the order number typed in txtPedido, and any other tipo filters by
            // txtNota. SomenteNumero turns non-numeric text into 0, so "12a" becomes cx.pedido =
            // 0.
            if (tipo == 0) // Carregando através do número do Pedido
                sqlPedidoNota = " AND cx.pedido = " + SomenteNumero(txtPedido.Text);
            else
                sqlPedidoNota = " AND cx.nota = " + SomenteNumero(txtNota.Text);

            // Model 21 is also the only model read by CarregaTabelasNota and CarregarNotaItem.
            qr_modelo = " AND cx.modelo_nota in (0,21)"; // inserir zero como modelo de nota, pois é um pedido de venda, ainda não gerado

            // Users whose TipoUsuario is not 2 and whose configuration has a seller number above
            // zero only see orders of that seller.
            if (Mestre.Ge_00_00.mestre.TipoUsuario != 2 && Mestre.Ge_00_00.mestre.configUsuario.Vendedor > 0)
            {
                qr_nota = " AND p.vendedor = " + Mestre.Ge_00_00.mestre.configUsuario.Vendedor.ToString();
            }


            dtPedido.Rows.Clear();
            // Only cash movements with uso 1 for the current company are read, ordered by
            // installment. The LEFT JOINs keep rows that have no cash register, no note or no
            // account.
            dtPedido.Merge(ConsultaSQL.RetornaDataSet(
                " SELECT " +
                 "cx.record_id as id_caixa_movimento, " +
                 "cx.tipo, " +
                "cx.vencimento, " +
                "cx.pedido, " +
                "cx.parcela, " +
                "cx.valor, " +
                "cx.diversos_id, " +
                "cx.cnpj_cic, " +
                "cx.nome_conta AS nome_cliente, " +
                "cx.nota, " +
                "cx.data, " +
                "cx.modelo_nota, " +
                "p.record_id as id_pedido, " +
                "p.emissao, " +
                "p.situacao as situacao_pedido, " +
                "ca.status as status_cx, " +
                "ca.record_id as id_caixa_movimento, " +
                "p.valor_troco, " +
                "ec.cfo, " +
                "ec.transportadora_id, " +
                "ec.observacao, " +
                "p.plano_pagamento_id, " +
                "tb.descricao as tipo_string, " +
                "p.caixa, " +
                "n.transportadora as transportadora_id_nota, " +
                "p.lancamento, " +
                "n.status, " +
                "cx.auxiliar, " +
                "c.descricao AS nome_conta, " +
                "n.serie_sat " +
                " FROM caixa_movimento cx LEFT JOIN caixa ca ON ca.record_id = cx.caixa_id " +
                "LEFT JOIN nota n on n.empresa_id = cx.empresa_id AND n.nota = cx.nota and n.modelo_nota = cx.modelo_nota " +
                " AND cx.pedido = n.pedido " +
                "LEFT JOIN contas c ON c.empresa_id = cx.empresa_id AND c.auxiliar = cx.auxiliar, pedido p, empresa_clientes ec, tabelasitens tb " +
                " WHERE cx.pedido = p.pedido " +
                " AND cx.empresa_id = p.empresa_id " +
                " AND cx.uso = p.uso " +
                " AND ec.empresa_id = p.empresa_id " +
                " AND ec.cliente_id = p.cliente_id " +
                " AND tb.tabela_id = 25 " +
                " AND tb.item = cx.tipo " +
                sqlPedidoNota + qr_nota +
                " AND cx.empresa_id = " + Empresa.ToString() +
                qr_modelo +
                " AND  cx.uso = 1 " +
                " ORDER BY parcela;").Tables[0], true, MissingSchemaAction.Add);

            // Collects the distinct order numbers, because a note-number search can return
            // installments of several orders.
            List<int> lstPedido = new List<int>();
            for (int x = 0; x < dtPedido.Rows.Count; x++)
            {
                // An empty status_cx becomes true, so a movement with no joined cash register
                // counts as open. For example, a row with a null caixa_id yields status_cx = true,
                // and a stored false stays false.
                dtPedido.Rows[x]["status_cx"] = string.IsNullOrEmpty(dtPedido.Rows[x]["status_cx"].ToString()) || Convert.ToBoolean(dtPedido.Rows[x]["status_cx"].ToString());
                if (!lstPedido.Contains(Convert.ToInt32(dtPedido.Rows[x]["pedido"])))
                {
                    lstPedido.Add(Convert.ToInt32(dtPedido.Rows[x]["pedido"]));
                }
            }

            if (string.IsNullOrEmpty(serie_sat) && lstPedido.Count > 1)
            {
                Nt_02_60 consultaPedido = new Nt_02_60(dtPedido);
                consultaPedido.ShowDialog();
                return false;
            }

            // The seller lookup runs only when rows exist. It uses the first row's order number
            // and matches p.vendedor to empresa_clientes.numero on entries with tipo_cadastro 4.
            if (dtPedido.Rows.Count > 0)
            {
                dtVendedor = new DataTable();
                dtVendedor = ConsultaSQL.RetornaDataSet(
                   " SELECT   p.pedido, d.nome, ec.numero " +
                   " FROM " +
                   "       diversos d, " +
                   "       empresa_clientes ec, " +
                   "       pedido p " +
                   " WHERE " +
                   "       ec.cliente_id = d.record_id " +
                   "        AND p.vendedor = ec.numero " +
                   "        AND p.empresa_id = ec.empresa_id " +
                   "        AND p.uso = 1 " +
                   "        AND ec.empresa_id = " + Empresa.ToString() +
                   "        AND ec.tipo_cadastro = 4 " +
                   "        AND p.pedido = " + dtPedido.Rows[0]["pedido"]?.ToString()).Tables[0];


            }
            return true;
        }


        /// <summary>
        /// Loads the current order's items with uso 1, joined to stock by product code, into
        /// dsNotas. Tax amounts are computed as percentage/100 times quantity times unit price: for
        /// example, 2 × 10.00 with icms_percentual 18 gives v_icms 3.60.
        /// </summary>
        public void CarregarPedidoItem()
        {
            Mestre.classes.comandos_sql consulta = new Mestre.classes.comandos_sql();
            dsNotas.Rows.Clear();
            // base_icms, valorTributo, base_icms_sub and valor_substituicao start at zero, and
            // indtot starts as true. The order number comes through SomenteNumero, so invalid text
            // queries order 0 and returns no items.
            dsNotas.Merge(consulta.RetornaDataSet(
                    " SELECT " +
                    "      pi.item, " +
                    "      pi.cfo, " +
                    "      pi.cfo AS cfo_antiga, " +
                    "      e.cf_codigo as ncm, " +
                    "      pi.codigo, " +
                    "      pi.produto, " +
                    "      pi.atualizou_estoque, " +
                    "      pi.marca, " +
                    "      pi.quantidade, " +
                    "      pi.unidade, " +
                    "      pi.unidade_nro, " +
                    "      pi.unitario, " +
                    "      pi.desconto, " +
                    "      pi.frete as item_frete, " +
                    "      pi.seguro as item_seguro, " +
                    "      pi.outras_despesas as item_outras, " +
                    "      pi.custo as nacional, " +
                    "      e.nbs, " +
                    "      e.cest, " +
                    "      e.codigo_anp, " +
                    "      e.desc_anp,e.perc_gas_petroleo, e.perc_gas_nacional, e.perc_gas_import, e.val_part_comb, " + // GLP
                    "      (pi.quantidade * pi.unitario) as total, " +
                    "      e.st as cst_icms, " +
                    "      (CAST (0.00 as double precision)) as base_icms, " +
                    "      r_b_icms as r_b_icms_per, " +
                    "      ((pi.quantidade * pi.unitario) * (r_b_icms/100)) AS r_b_icms_valor, " +
                    "      pi.icms_percentual, " +
                    "      e.codigo_barra, " + // Ean
                    "      (CAST (0.00 as double precision)) as valorTributo, " +
                    "      ((pi.icms_percentual/100) * (pi.quantidade * pi.unitario)) AS v_icms, " +
                    "      e.cst_ipi, " +
                    "      pi.ipi as ipi_percentual, " +
                    "      ((pi.ipi/100) * (pi.quantidade * pi.unitario)) as valor_ipi, " +
                    "      (CAST(e.cst_pis as varchar)), " +

                    "      e.aliquota_pis, " +
                    "      e.csosn, " + // Simples nacional
                    "      pi.Imp_vii, " +
                    "      ((e.aliquota_pis/100) * (pi.quantidade * pi.unitario)) as pis, " +
                    "      CAST(e.cst_cofins AS varchar), " +

                    "      e.aliquota_cofins, " +
                    "      ((e.aliquota_cofins/100) * (pi.quantidade * pi.unitario)) as cofins, " +
                    "      (CAST (0.00 as double precision)) as base_icms_sub, " +
                    "      e.iva, " +
                    "      (CAST (0.00 as double precision)) as valor_substituicao, " +
                    "      e.record_id as estoque_id, " +
                    "      e.tipo as tipo_produto, " +
                    "      e.icms, " +
                    "      e.ipi, " +
                    "      e.peso, " +
                    "      e.gtin, " +
                    "      pi.observacao, " +
                    "      pi.record_id as id_pedido_item, " +
                    "      e.codigo_servico, " +
                    "      e.fci, " +
                    "      pi.impostos, " +
                    "      true as indtot, " +
                    "      e.indescala, " +
                    "      e.id_fornecedor, " +
                    "      e.qtemp_comb, " +
                    "      e.adremicmsret  " +
                    "      , e.perc_ibs_uf, " +
                    "      e.perc_ibs_municipal, " +
                    "      e.perc_cbs, " +
                    "      e.perc_imp_sel, " +
                    "      e.adremibs, " +
                    "      e.adremcbs, " +
                    "      e.perc_red_base_ibs_cbs, " +
                    "      e.perc_dif_ibs_uf, " +
                    "      e.perc_dif_ibs_municipal, " +
                    "      e.perc_dif_cbs, " +
                    "      e.cst_ibs_cbs, " +
                    "      e.cod_class_ibs_cbs, " +
                    "      e.perc_imp_sel_especifico, " +
                    "      e.cst_imp_sel, " +
                    "      e.cod_class_imp_sel, " +
                    "      e.adremibs, " +
                    "      e.adremcbs " +
                    "  FROM pedido_item pi, estoque e " +
                    "  WHERE pi.empresa_id = " + Empresa.ToString() +
                    "  AND pi.pedido = " + SomenteNumero(txtPedido.Text) + " and pi.uso = 1 " +
                    "  AND e.empresa_id = pi.empresa_id and e.codigo = pi.codigo ORDER BY item").Tables[0], true, MissingSchemaAction.Add);

            // The total is rounded first, because the next two lines copy the rounded value. For
            // example, 0.5 × 0.25 = 0.125 rounds away from zero to 0.13, where banker's rounding
            // would give 0.12.
            for (int x = 0; x < dsNotas.Rows.Count; x++)
            {
                dsNotas.Rows[x]["total"] = Math.Round(Convert.ToDouble(dsNotas.Rows[x]["total"]), 2, MidpointRounding.AwayFromZero);
                // vBCImpSel, bc_ibs_cbs and the two effective-rate columns are not returned by the
                // query. Writing them relies on dsNotas already having these columns, because
                // DataRow throws for an unknown column name.
                dsNotas.Rows[x]["vBCImpSel"] = Math.Round(Convert.ToDouble(dsNotas.Rows[x]["total"]), 2, MidpointRounding.AwayFromZero);
                dsNotas.Rows[x]["bc_ibs_cbs"] = Math.Round(Convert.ToDouble(dsNotas.Rows[x]["total"]), 2, MidpointRounding.AwayFromZero);

                // The effective CBS and municipal IBS rates start out equal to the rates
                // registered on the stock item.
                dsNotas.Rows[x]["pAliqEfetCBS"] = dsNotas.Rows[x]["perc_cbs"];
                dsNotas.Rows[x]["pAliqEfetMunicipal"] = dsNotas.Rows[x]["perc_ibs_municipal"];
            }
        }
        /// <summary>
        /// Loads the sequence and text of the messages of type '1' attached to note numero_nota
        /// with model 21 for the current company.
        /// </summary>
        public void CarregaTabelasNota()
        {
            dtTabelasNota.Rows.Clear();
            dtTabelasNota.Merge(ConsultaSQL.RetornaDataSet("" +
            "SELECT sequencia,descricao FROM mensagens " +
            " WHERE empresa_id = " + Empresa.ToString() +
            " and tipo = '1' and numero = " + numero_nota.ToString() +
            " and modelo_nota = 21").Tables[0], true, MissingSchemaAction.Add);
        }

        public void CarregarConfiguracoes()
        {
            // The returned settings are applied to the screen only when CarregouConfigCompleto is
            // true. Otherwise the controls keep their current values.
            Configuracoes = MontaNFe.CarregarConfiguracoes("", 53, 22, "");
            if (Configuracoes.CarregouConfigCompleto)
            {
                ConfigSAT = MontaNFe.ConfigSAT;
                // Regime 1 shows the CSOSN column and hides CST ICMS. Every other regime does the
                // opposite.
                Colcst_icms.Visible = Configuracoes.Tipo_regime != 1;
                colCSOSN.Visible = Configuracoes.Tipo_regime == 1;
                // The regime is mapped to a combo index by subtracting one, so regime 1 selects
                // the first entry.
                cbCRT.SelectedIndex = Configuracoes.Tipo_regime - 1;
                txtSérie.Text = Configuracoes.Serie_nfce.ToString();
                txtCFOP.Text = Configuracoes.Cfop_padrao;
                System.Data.DataTable qrCFOP = this.RetornaDescCFOP();
                if (qrCFOP.Rows.Count > 0) lblDescNatOperacao.Text = qrCFOP.Rows[0]["descricao"].ToString();
                ckMonitoracao.Checked = Convert.ToBoolean(Configuracoes.Monitoracao);
                ckEnviarXMLPDF.Checked = Configuracoes.Enviar_xml_pdf;
                // The mirror-CFOP checkbox is shown only when mirroring is off in the
                // configuration.
                ckEspelharCFOP.Visible = !Configuracoes.Espelhar_CFOP;
                ckEndEntrega.Checked = Configuracoes.Endereco_entrega_xml;
                ckEndRetirada.Checked = Configuracoes.Endereco_retirada_xml;
                ckCalculaICMS.Checked = Configuracoes.Calcula_ICMS != 0;
                // Keeps a shallow copy of the settings as loaded, separate from Configuracoes,
                // which is the object the screen goes on using.
                Configuracoes_Originais = Configuracoes.ShallowCopy();
                // The checkbox is checked when Gera_financeiro is false, so it shows the inverse
                // of the stored flag.
                ckGerarFinanceiro.Checked = Configuracoes.Gera_financeiro == false;
                btnGerarNFe.Enabled = false;
            }
        }

        /// <summary>
        /// The CFOP text is trimmed and single quotes are doubled before it is placed in the SQL
        /// literal. The result has zero rows when the code does not exist.
        /// </summary>
        public System.Data.DataTable RetornaDescCFOP()
        { return ConsultaSQL.RetornaDataSet("SELECT descricao FROM cfo WHERE codigo = '" + txtCFOP.Text.Trim().Replace("'", "''") + "'").Tables[0]; }

        /// <summary>
        /// Public overload: it loads by order number like the private one but leaves
        /// gerando_documento unchanged.
        /// </summary>
        public void txtPedido_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                cnpj_cfp_enviado = "";
                CarregarPedidoCompleto(0, "");
            }
        }
        /// <summary>
        /// Loads by note number (tipo 1) after clearing the stored recipient document.
        /// </summary>
        public void txtNota_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                cnpj_cfp_enviado = "";
                CarregarPedidoCompleto(1, "");
            }
        }


        /// <summary>
        /// Must run after CarregarPedidoItem. It first copies the order items from dsNotas into
        /// dtPedidoItem and then replaces dsNotas with the stored note items, so calling it first
        /// would leave dtPedidoItem without the order items.
        /// </summary>
        public void CarregarNotaItem()
        {
            dtPedidoItem.Rows.Clear();
            dtPedidoItem.Merge(dsNotas, true, MissingSchemaAction.Add);
            dsNotas.Rows.Clear();
            // situacao_tributaria is split into origin and CST: "060" gives origem_cst "0" and
            // cst_icms "60", and the same remainder fills csosn. Freight, insurance and other
            // expenses are zeroed, and id_pedido_item is 0. The serie_sat filter reads dtNota's
            // first row with quotes doubled, so dtNota must already hold at least one row.
            dsNotas.Merge(ConsultaSQL.RetornaDataSet(
                " SELECT ni.nota, " +
                "        ni.item, " +
                "        ni.cfo, " +
                "        ni.ncm, " +
                "        ni.codigo, " +
                "        ni.produto, " +
                "        ni.marca, " +
                "        ni.quantidade, " +
                "        ni.unidade, " +
                "        ni.unidade_nro, " +
                "        ni.unitario, " +
                "        ni.atualizou_estoque, " +
                "        (CAST (0 AS bigint)) AS id_pedido_item, " +
                "        e.nbs, " +
                "        e.perc_gas_petroleo, e.perc_gas_nacional, e.perc_gas_import, e.val_part_comb, " +        // GLP
                "        ni.desconto, " +
                "        (CAST (0.00 as double precision)) as item_frete, " +
                "        (CAST (0.00 as double precision)) as item_seguro, " +
                "        (CAST (0.00 as double precision)) as item_outras, " +
                "        (ni.quantidade * ni.unitario) as total, " +
                "        substring(ni.situacao_tributaria,1,1) as origem_cst, " +
                "        substring(ni.situacao_tributaria,2) as cst_icms, " +
                "        (CAST (0.00 as double precision)) as base_icms, " +
                "        r_b_icms as r_b_icms_per, " +
                "        ((ni.quantidade * ni.unitario) * (r_b_icms/100)) AS r_b_icms_valor, " +
                "        ni.icms_percentual, " +
                "        (CAST (0.00 as double precision)) as valorTributo, " +
                "        e.codigo_barra, " + // Ean
                "        ni.v_icms AS v_icms, " +
                "        ni.cst_ipi, " +
                "        ni.ipi_percentual, " +
                "        ni.valor_ipi, " +
                "        ni.conta_despesa, " +
                "        ni.custo as indtot, " +
                "        (CAST(ni.cst_pis as varchar)), " +
                "        ni.aliquota_pis, " +
                "        substring(ni.situacao_tributaria,2) AS csosn, " + // Simples nacional
                "        ni.Imp_vii, " +
                "        ((ni.aliquota_pis/100) * (ni.quantidade * ni.unitario)) as pis, " +
                "        CAST(ni.cst_cofins AS varchar), " +
                "        ni.aliquota_cofins, " +
                "        ((ni.aliquota_cofins/100) * (ni.quantidade * ni.unitario)) as cofins, " +
                "        r_b_icms_s_valor as base_icms_sub, " +
                "        r_b_icms_s_per as iva,  " +
                "        valor_icms_st as valor_substituicao, " +
                "        e.record_id as estoque_id, " +
                "        e.tipo as tipo_produto, " +
                "        ni.icms, " +
                "        ni.ipi, " +
                "        e.peso, " +
                "        e.gtin , " +
                "        '' as observacao, " +
                "        e.fci, " +
                "        e.qtemp_comb, " +
                "        e.adremicmsret    " +
                "    FROM nota_item ni, estoque e " +
                "    WHERE ni.empresa_id = " + Empresa.ToString() +
                "    AND ni.nota = " + numero_nota.ToString() +
                "    AND ni.modelo_nota = 21" +
                "    AND serie_sat = '" + dtNota.Rows[0]["serie_sat"]?.ToString().Replace("'", "''") +
                "'    AND ni.uso = 21 " +
                "    AND e.empresa_id = ni.empresa_id and e.codigo = ni.codigo " +
                "    ORDER BY item").Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// Keeps only values that parse as a long after trimming, so the result is safe to
        /// concatenate as a number: " 0042 " gives "42", "-5" gives "-5", and "12-3", "" or null
        /// give "0".
        /// </summary>
        private static string SomenteNumero(string texto)
        {
            long numero;
            return long.TryParse((texto ?? "").Trim(), out numero) ? numero.ToString() : "0";
        }
    }
}
