/*
 * Saves a service RPS from the form as one batch of database commands, then writes its signed
 * file. SalvarDados recalculates taxes, stops on prevalidation errors, resolves the cash register
 * and reads the company counters from empresa_parametro. It then queues the nota row and its
 * items, the linked pedido and its items, and cash, ledger and title entries. When
 * ckFinanceiroEspecifico is checked it also queues tax entries built from the rows seeded by
 * ckFinanceiroEspecifico_Click. All commands go to ConsultaSQL.RetornaUpdate together; only when
 * that reports rows does the method generate the XML, write it under nota_servico\envio and reload
 * the saved RPS on the RPS tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using Mestre;
using Npgsql;
using padrao;

namespace nota
{
  public partial class Ns_04_00 : Form
  {
    /// <summary>
    /// Returns a message for the caller to show: an empty string when prevalidation finds errors,
    /// "Caixa não Aberto!" when no register is open, the success text, or the message of any
    /// exception thrown while building or running the commands. Counters read from the parameters
    /// table live in locals and are written back by commands in the same list as the data, so a
    /// failure before RetornaUpdate leaves them as they were.
    /// </summary>
    public string SalvarDados()
    {
      string sql = "";
      int pedido = 0;
      int vendedor = 0;
      int nroComum = 0;
      int sequencia = 0;
      int titulo = 0;
      int sequenciaInicial = 0;
      // Taxes are recalculated and the grid edit is ended first, so the text boxes and service
      // rows read below hold the latest values.
      this.CalcularImpostosTotais();
      this.gridServicos.EndEdit();
      this.PrevalidacaoRPS();
      // Any row left in dtErrosXML by PrevalidacaoRPS stops the save with an empty string, before
      // anything is queued.
      if (this.dtErrosXML.Rows.Count != 0)
        return "";
      // With a cash register in use, a caixa_id of zero afterwards aborts the save. When
      // ckGerarFinanceiro is checked no register is consulted and -1 is used, the same value as
      // for companies without a register.
      if (this.temCaixa)
      {
        Pa_08_00 pa0800 = new Pa_08_00("Ns_04_00");
        if (!this.ckGerarFinanceiro.Checked)
        {
          // When primeira_entrada_caixa is empty, the Pa_08_00 dialog is shown first; if it is
          // still empty on return, caixa_id keeps the value it already had.
          if (String.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
          {
            pa0800.ShowDialog();
            if (!String.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
              this.caixa_id = pa0800.verifica_caixa();
          }
          else
            this.caixa_id = pa0800.verifica_caixa();
        }
        else
          this.caixa_id = -1;
        if (this.caixa_id == 0)
          return "Caixa não Aberto!";
      }
      else
        this.caixa_id = -1;
      // Item 19 seeds nroComum, sequencia and sequenciaInicial, and item 31 seeds titulo, each as
      // the stored value plus one. For example, a stored 500 makes all three sequence values start
      // at 501. A missing item leaves its counters at zero.
      DataTable dtParametros = ConsultaProv.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (19,31) and empresa_id = " + this.Empresa).Tables[0];
      DataRow[] drParametro = dtParametros.Select("item = 19");
      if (drParametro.Length != 0)
      {
        nroComum = Convert.ToInt32(drParametro[0]["campo_valor"]) + 1;
        sequencia = Convert.ToInt32(drParametro[0]["campo_valor"]) + 1;
        sequenciaInicial = Convert.ToInt32(drParametro[0]["campo_valor"]) + 1;
      }
      drParametro = dtParametros.Select("item = 31");
      if (drParametro.Length != 0)
        titulo = Convert.ToInt32(drParametro[0]["campo_valor"]) + 1;
      // An RPS that is already loaded keeps its own number; a new one gets its number from item 39
      // further down.
      if (this.dtRPS.Rows.Count > 0)
        this.numero_RPS = Convert.ToInt32(this.dtRPS.Rows[0]["nota"]);
      try
      {
        List<NpgsqlCommand> comandos = new List<NpgsqlCommand>();
        // pedido starts as the linked order's number, or zero when there is none; a new number
        // from item 5 may replace it below.
        if (this.dtPedido.Rows.Count > 0)
          pedido = Convert.ToInt32(this.dtPedido.Rows[0]["pedido"]);
        string tipoRps = this.cbTipo.Text;
        // The type written to the note depends on the issuing city. For SAO PAULO it is the
        // trimmed text before '=' in cbTipo, so "X = Y" gives "X"; elsewhere it is only the first
        // character.
        switch (this.lblCidadeEmitente.Text)
        {
          case "SAO PAULO":
            tipoRps = this.cbTipo.Text.Split(new char[1]{ '=' })[0].Trim();
            break;
          default:
            tipoRps = this.cbTipo.Text.Substring(0, 1);
            break;
        }
        NpgsqlCommand comandoNota = new NpgsqlCommand();
        // With no loaded RPS a new note row is inserted; otherwise the existing row is updated by
        // its record_id.
        if (this.dtRPS.Rows.Count == 0)
        {
          // If item 39 is absent, numero_RPS keeps whatever value it already held.
          DataTable dtNumeroRps = ConsultaProv.RetornaDataSet("SELECT * FROM empresa_parametro WHERE item = 39  AND empresa_id = " + this.Empresa).Tables[0];
          if (dtNumeroRps.Rows.Count > 0)
            this.numero_RPS = Convert.ToInt32(dtNumeroRps.Rows[0]["campo_valor"]) + 1;
          // Service-note fields are kept in columns of the shared nota table: the incentive option
          // in uf_veiculo, the COFINS and PIS rates in peso_liquido and peso_bruto, the net value
          // in mercadoria and the RPS number in serie_sat. The UPDATE below must use the same
          // mapping. The tributação character goes in unquoted, so it has to be a digit.
          // Substring(0, 1) on an empty combo throws, which ends the save through the catch.
          sql = "INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status,  uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade,  total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe,  lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota,  nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero,  marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida,  data_emissao, pedido, serie_sat)  VALUES(" + this.numero_RPS + ", " + this.Empresa + ", " + this.ConverteValor(this.txtValorISS.Text) + ", " + this.ConverteValor(this.txtValorIRRF.Text) + ", " + this.ConverteValor(this.txtValorINSS.Text) + ", " + this.ConverteValor(this.txtValorPIS.Text) + ", " + this.ConverteValor(this.txtValorCofins.Text) + ", " + this.ConverteValor(this.txtValorCSLL.Text) + ", " + this.dtServicos.Rows.Count + ", " + this.tomador_id + ", '" + DateTime.Now + "', true, '" + this.cbIncentivador.Text.Substring(0, 1) + "', " + this.ConverteValor(this.txtAliquotaInss.Text) + ", " + this.ConverteValor(this.txtAliquotaISS.Text) + ", " + this.ConverteValor(this.txtAliquotaCofins.Text) + ", 0, '" + this.cbOperacao.Text.Substring(0, 1) + "', 0000, @serie, " + this.ConverteValor(this.txtTotalServico.Text) + ", 0, " + this.ConverteValor(this.txtAliquotaPIS.Text) + ", 0, " + this.ConverteValor(this.txtTotalReceber.Text) + ", 0, " + this.ConverteValor(this.txtDeducao.Text) + ", " + this.cbTributacao.Text.Substring(0, 1) + ", " + (this.ckGerarFinanceiro.Checked ? false : true) + ", " + 0 + ",''," + this.ConverteValor(this.txtAliquotaIRRF.Text) + ", @nfe_chave_acesso, '', '', 0, '', false, true, false, true, " + nroComum + ", '', @local_embarque, " + this.ConverteValor(this.txtAliquotaCSLL.Text) + ", 12, " + (this.cbISSRetido.SelectedIndex == 0 ? true : false) + ", '" + DateTime.Now + "', 0, @telefone, 0, " + 0 + ", " + this.ConverteValor(this.txtOutrasRetencoes.Text) + ", " + this.ConverteValor(this.txtValorLiquido.Text) + ", " + this.ConverteValor(this.txtDescIncondicionado.Text) + ", " + this.ConverteValor(this.txtDescCondicionado.Text) + ", " + this.ConverteValor(this.txtValorISSRetido.Text) + ", 12, 0, @marca, '" + this.cbOpcaoSimples.Text.Substring(0, 1) + "', '" + tipoRps + "', 0, @inscricao_estadual, @inscricao_estadual_t, " + this.ConverteValor(this.txtBaseCalculo.Text) + ", @transportadora, '" + DateTime.Now.TimeOfDay + "', '" + DateTime.Now + "', '" + this.dtEmissao.Value + "', " + pedido + ", '" + this.numero_RPS + "')";
          // serie and inscricao_estadual appear only in the INSERT, so they are added only in this
          // branch. A non-numeric txtSerie makes Convert.ToInt32 throw into the catch.
          comandoNota.Parameters.AddWithValue("serie", Convert.ToInt32(this.txtSerie.Text));
          comandoNota.Parameters.AddWithValue("inscricao_estadual", this.cbAtividade.Text);
        }
        else
          sql = "UPDATE nota SET pis = " + this.ConverteValor(this.txtValorPIS.Text) + ", cofins = " + this.ConverteValor(this.txtValorCofins.Text) + ", itens = " + this.gridServicos.RowCount + ", cliente_id = " + this.tomador_id + ", status = true , estornada = false , uf_veiculo = '" + this.cbIncentivador.Text.Substring(0, 1) + "', aliquota_inss = " + this.ConverteValor(this.txtAliquotaInss.Text) + ", aliquota_iss = " + this.ConverteValor(this.txtAliquotaISS.Text) + ", peso_liquido = " + this.ConverteValor(this.txtAliquotaCofins.Text) + ", descricao_cfop = '" + this.cbOperacao.Text.Substring(0, 1) + "', peso_bruto = " + this.ConverteValor(this.txtAliquotaPIS.Text) + ", total = " + this.ConverteValor(this.txtTotalReceber.Text) + ", outras = " + this.ConverteValor(this.txtDeducao.Text) + ", gerou_financeiro = " + (this.ckGerarFinanceiro.Checked ? false : true) + ", nrocomum = " + nroComum + ", ipi = " + this.ConverteValor(this.txtOutrasRetencoes.Text) + ", mercadoria = " + this.ConverteValor(this.txtValorLiquido.Text) + ", icms_s = " + this.ConverteValor(this.txtDescIncondicionado.Text) + ", icms = " + this.ConverteValor(this.txtDescCondicionado.Text) + ", base_icms_s = " + this.ConverteValor(this.txtValorISSRetido.Text) + ", marca = @marca, especie = '" + this.cbOpcaoSimples.Text.Substring(0, 1) + "', placa_veiculo = '" + tipoRps + "', base_icms = " + this.ConverteValor(this.txtBaseCalculo.Text) + ", hora_saida = '" + DateTime.Now.ToString("HH:mm") + "', data_saida = '" + DateTime.Now + "', data_emissao = '" + this.dtEmissao.Value + "', nota_paulista = " + (this.cbISSRetido.SelectedIndex == 0 ? true : false) + ", iss = " + this.ConverteValor(this.txtValorISS.Text) + ", irrf = " + this.ConverteValor(this.txtAliquotaIRRF.Text) + ", Imposto_renda = " + this.ConverteValor(this.txtValorIRRF.Text) + ", inss = " + this.ConverteValor(this.txtValorINSS.Text) + ", ii = " + this.ConverteValor(this.txtAliquotaCSLL.Text) + ", Csll = " + this.ConverteValor(this.txtValorCSLL.Text) + ", di = " + this.cbTributacao.Text.Substring(0, 1) + ",inscricao_estadual_t = @inscricao_estadual_t, servico = " + this.ConverteValor(this.txtTotalServico.Text) + ", recibo_nfe = '', transportadora = @transportadora, nfe_chave_acesso = @nfe_chave_acesso, local_embarque = @local_embarque, telefone = @telefone WHERE record_id = " + (this.dtRPS.Rows[0]["record_id"]?.ToString() ?? "");
        comandoNota.CommandText = sql;
        // The parameters from here on are shared by both statements. marca repeats the series
        // text. nfe_chave_acesso and inscricao_estadual_t pack state and city as "UF|CIDADE" for
        // the place of service and the place of incidence.
        comandoNota.Parameters.AddWithValue("marca", this.txtSerie.Text);
        comandoNota.Parameters.AddWithValue("nfe_chave_acesso", this.cbUFPrestacao.Text + "|" + this.cbCidadePrestacao.Text);
        comandoNota.Parameters.AddWithValue("inscricao_estadual_t", this.cbUFInc.Text + "|" + this.cbCidadeInc.Text);
        // local_embarque joins three values with '¥': the service description cut to its first
        // 1000 characters, the work code and the ART code. telefone joins the service address
        // fields with '¢'. Anything that reads these back must split on the same characters in the
        // same order.
        comandoNota.Parameters.AddWithValue("local_embarque", (this.txtDiscServico.Text.Trim().Length <= 1000 ? this.txtDiscServico.Text.Trim() : this.txtDiscServico.Text.Trim().Substring(0, 1000)) + "¥" + this.txtCodigoObra.Text.Trim() + "¥" + this.txtCodigoArt.Text.Trim());
        comandoNota.Parameters.AddWithValue("telefone", this.txtCEPPrestacao.Text + "¢" + this.txtEnderecoPrestacao.Text.Trim() + "¢" + this.txtNumeroPrestacao.Text.Trim() + "¢" + this.txtBairroPrestacao.Text.Trim() + "¢" + this.txtComplementoPrestacao.Text.Trim() + "¢" + this.cbCidadePrestacao.Text + "¢" + this.cbUFPrestacao.Text);
        // An empty or non-numeric txtRPSubst makes Convert.ToInt32 throw, so the save ends in the
        // catch with that message.
        comandoNota.Parameters.AddWithValue("transportadora", Convert.ToInt32(this.txtRPSubst.Text.Trim()));
        comandos.Add(comandoNota);
        // For an existing RPS all its items are deleted, and every current row is inserted again
        // below, so rows removed from the grid disappear without tracking them one by one. The uso
        // = 12 filter must match the uso written by the item INSERT.
        if (this.dtRPS.Rows.Count > 0)
          comandos.Add(new NpgsqlCommand("DELETE FROM nota_item WHERE empresa_id = " + this.Empresa + " AND nota = " + this.numero_RPS + " AND uso = 12"));
        for (int index = 0; index < this.dtServicos.Rows.Count; ++index)
        {
          // Rows marked Deleted or Detached are skipped; item numbers are index + 1 over the whole
          // table.
          if (this.dtServicos.Rows[index].RowState != DataRowState.Deleted && this.dtServicos.Rows[index].RowState != DataRowState.Detached)
          {
            // The service code is the part of the combo text before the first '-', and it is the
            // same for every item. It goes into the SQL unquoted, so it has to be numeric.
            string[] codigoServico = this.cbCodServico.Text.Split('-');
            // The line total is quantity times unit value. It is printed with the current culture
            // and then dropping '.' and turning ',' into '.' gives SQL form; for example, 2 ×
            // 150,25 prints "300,5" and becomes 300.5. Product, service code and operator have
            // their quotes doubled so they fit inside SQL literals.
            sql = "INSERT INTO nota_item(cofins, pis, codigo_servico, cliente_id, centro_custo, conta_despesa, r_b_icms_s_valor, cst_ipi, v_icms, total,  valor_icms_st, modelo_nota, valor_ipi, imp_vii, cupom, nota, custo, operacao, desconto, unitario, icms_percentual, ipi_percentual, quantidade,  estoque_id, ipi, destino, icms, unidade_nro, ncm, marca, status, tipo_produto, cf, cfo, produto, unidade, situacao_tributaria, atualizou_estoque,  item, uso, empresa_id,  r_b_icms_s_per, r_b_icms_valor, r_b_icms_per, aliquota_cofins, cst_cofins, aliquota_pis, cst_pis, decimaisu,  decimaisq, codigo, dados_issqn) VALUES(0, 0, " + codigoServico[0].Trim() + ", " + this.tomador_id + ", 0, 0, 0, '0', 0, " + (Convert.ToDouble(this.dtServicos.Rows[index]["quantidade"]) * Convert.ToDouble(this.dtServicos.Rows[index]["valor"])).ToString().Replace(".", "").Replace(",", ".") + ", 0, 12, 0, 0, 0, " + this.numero_RPS + ", false, " + false + ", 0, " + this.ConverteValor(this.dtServicos.Rows[index]["valor"].ToString()) + ", 0, 0, " + this.ConverteValor(this.dtServicos.Rows[index]["quantidade"].ToString()) + ", " + this.dtServicos.Rows[index]["Estoque_id"]?.ToString() + ", 0, 0, 0, " + this.dtServicos.Rows[index]["unidade_nro"]?.ToString() + ", '', '', true, 3, '', '', '" + this.dtServicos.Rows[index]["Produto"].ToString().Replace("'", "''") + "', '" + this.dtServicos.Rows[index]["unidade"].ToString() + "', '', false, " + (index + 1) + ", 12," + this.Empresa + ", 0, 0, 0, 0, 0, 0, 0, 0, 0, '" + this.dtServicos.Rows[index]["Codigo_servico"].ToString().Replace("'", "''") + "','" + this.dtServicos.Rows[index]["operador"].ToString().Replace("'", "''") + "')";
            comandos.Add(new NpgsqlCommand(sql));
          }
        }
        // Unless ckNaoPedido is checked, the RPS is mirrored into an order: a new one when none is
        // linked, otherwise the linked one is updated.
        if (!this.ckNaoPedido.Checked)
        {
          if (this.dtPedido.Rows.Count == 0)
          {
            // Item 5 gives the next order number (stored value plus one) and item 9 gives the
            // seller. If neither is found, pedido and vendedor stay zero.
            DataTable dtPedidoParametro = ConsultaProv.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (5,9) AND empresa_id =  " + this.Empresa).Tables[0];
            if (dtPedidoParametro.Rows.Count > 0)
            {
              DataRow[] drPedidoParametro = dtPedidoParametro.Select("item = 5");
              if (drPedidoParametro.Length != 0)
                pedido = Convert.ToInt32(drPedidoParametro[0]["campo_valor"]) + 1;
              drPedidoParametro = dtPedidoParametro.Select("item = 9");
              if (drPedidoParametro.Length != 0)
                vendedor = Convert.ToInt32(drPedidoParametro[0]["campo_valor"]);
            }
            // caixa is stored as the inverse of ckGerarFinanceiro, the same value that goes into
            // gerou_financeiro on the note.
            sql = "INSERT INTO pedido(atualizou_estoque,  cliente_id,  destino, em_uso, emissao, empresa_id, entrega, hora, itens, lancamento, n_os, nrocomum, pedido,  plano_pagamento_id, possui_cupom, possui_nota, situacao, status, total_pedido, transferencia, transporte_id, uso, vendedor, pedido_original,tipo, caixa) VALUES(" + false + ", '" + this.drTomador["record_id"]?.ToString() + "', 1, false, '" + Convert.ToDateTime(this.dtEmissao.Value.Date) + "', " + this.Empresa + ", '" + DateTime.Now + "', '" + DateTime.Now.ToString("HH:mm:ss") + "'," + this.dtServicos.Rows.Count + ", '" + DateTime.Now + "', 0, " + nroComum + ", " + pedido + ", 0, false, true, true, true, " + this.ConverteValor(this.txtTotalReceber.Text) + ", 0, 0, 1, " + vendedor + ",'',1, " + (this.ckGerarFinanceiro.Checked ? false : true) + ")";
            comandos.Add(new NpgsqlCommand(sql));
          }
          else
          {
            // The linked order is marked not in use, settled and with a note, and its total is
            // replaced by the RPS total.
            sql = "UPDATE pedido SET em_uso = false, situacao = true, nrocomum = " + nroComum + ",  possui_nota = true, caixa = " + (this.ckGerarFinanceiro.Checked ? false : true) + ", total_pedido = " + this.ConverteValor(this.txtTotalReceber.Text) + " WHERE record_id = " + this.dtPedido.Rows[0]["record_id"]?.ToString();
            comandos.Add(new NpgsqlCommand(sql));
          }
          for (int index = 0; index < this.dtServicos.Rows.Count; ++index)
          {
            if (this.dtServicos.Rows[index].RowState != DataRowState.Deleted && this.dtServicos.Rows[index].RowState != DataRowState.Detached)
            {
              // A negative record_id marks a grid row as new, so it gets an INSERT. Other rows
              // update the existing pedido_item matched by service code.
              if (Convert.ToInt32(this.dtServicos.Rows[index]["record_id"]) < 0)
              {
                // New order items use the fixed cfo '5101' and uso 1, and estoque_id fills both
                // estoque_id and produto_id.
                sql = "INSERT INTO pedido_item(atualizou_estoque, centro_custo, cfo, codigo, cofins, conta_despesa, custo, desconto, despesa, empresa_id, estoque_id, grade, imp_vii, ipi, item, lotes, marca, n_os, observacao, operacao, pedido,  pis, produto, produto_id, quantidade, status, tabela, teto, tipo, tipo_produto, unidade, unidade_nro, unitario, uso) VALUES(false, 0, '5101', @codigo, 0, 0, false, 0, 0, " + this.Empresa + ", " + this.dtServicos.Rows[index]["Estoque_id"]?.ToString() + ", 0, 0, 0, " + (index + 1) + ", '', '', 0, '', false, " + pedido + ", 0, '" + this.dtServicos.Rows[index]["Produto"].ToString().Replace("'", "''") + "', " + this.dtServicos.Rows[index]["estoque_id"]?.ToString() + ", " + this.dtServicos.Rows[index]["quantidade"]?.ToString() + ", true, 1, 0, 1, 3, '" + this.dtServicos.Rows[index]["unidade"]?.ToString() + "', " + this.dtServicos.Rows[index]["unidade_nro"]?.ToString() + ", " + this.ConverteValor(this.dtServicos.Rows[index]["valor"].ToString()) + ", 1)";
                NpgsqlCommand comandoItem = new NpgsqlCommand(sql);
                comandoItem.Parameters.AddWithValue("codigo", this.dtServicos.Rows[index]["codigo_servico"].ToString());
                comandos.Add(comandoItem);
              }
              else
              {
                // Unit value and quantity come from the cell text through the same '.'/',' swap
                // used for the note item total.
                sql = "UPDATE pedido_item  SET unitario = " + this.dtServicos.Rows[index]["valor"].ToString().Replace(".", "").Replace(",", ".") + ", quantidade = " + this.dtServicos.Rows[index]["quantidade"].ToString().Replace(".", "").Replace(",", ".") + " WHERE pedido = " + this.dtPedido.Rows[0]["pedido"]?.ToString() + " AND uso = 1 AND empresa_id = " + this.Empresa + " AND codigo = @codigo";
                NpgsqlCommand comandoItem = new NpgsqlCommand(sql);
                comandoItem.Parameters.AddWithValue("codigo", this.dtServicos.Rows[index]["codigo_servico"].ToString());
                comandos.Add(comandoItem);
              }
            }
          }
        }
        // pedidoNoCaixa is true only when the linked order has a non-empty caixa value that parses
        // as true; an empty value counts as false.
        bool pedidoNoCaixa = false;
        if (this.dtPedido.Rows.Count > 0)
          pedidoNoCaixa = Convert.ToBoolean(!String.IsNullOrEmpty(this.dtPedido.Rows[0]["caixa"].ToString()) && Convert.ToBoolean(this.dtPedido.Rows[0]["caixa"].ToString()));
        // For an order not yet in the cash register, its old cash movements are removed and new
        // ledger, cash and title entries are built. For an order already there, the else branch
        // only points its movements at this RPS.
        if (!pedidoNoCaixa)
        {
          // Each linked order row contributes its id_caixa_movimento, so saving again replaces
          // those movements instead of adding to them.
          List<int> idsMovimento = new List<int>();
          for (int index = 0; index < this.dtPedido.Rows.Count; ++index)
            idsMovimento.Add(Convert.ToInt32(this.dtPedido.Rows[index]["id_caixa_movimento"]));
          if (idsMovimento.Count > 0)
          {
            sql = "DELETE FROM caixa_movimento WHERE record_id in(" + String.Join<int>(",", idsMovimento) + ")";
            comandos.Add(new NpgsqlCommand(sql));
          }
          // After the loop, grupoLancamento holds the group of the last payment form processed,
          // and centro_custo_m is linked to that group below.
          int grupoLancamento = sequencia;
          // With ckGerarFinanceiro unchecked, full financial entries are generated. With it
          // checked, a single cash movement for the total is written instead.
          if (!this.ckGerarFinanceiro.Checked)
          {
            List<int> formas = this.PegaFormas();
            for (int index = 0; index < formas.Count; ++index)
            {
              int conta = 0;
              string nomeConta = "";
              // Forms 1 and 4 post to the cash account. Any other form posts to the auxiliar
              // account of its first dtFinanceiro row, named after the buyer with accents and
              // special characters removed. A form with no matching row gets account 0 and an
              // empty name.
              if (formas[index] != 1 && formas[index] != 4)
              {
                DataRow[] drForma = this.dtFinanceiro.Select("tipo = " + formas[index]);
                if (drForma.Length != 0)
                {
                  conta = Convert.ToInt32(drForma[0]["auxiliar"]);
                  nomeConta = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(this.lblNomeTomador.Text)).Trim();
                }
              }
              else
              {
                conta = this.Conta_caixa;
                nomeConta = this.Nome_conta_caixa;
              }
              grupoLancamento = sequencia;
              // Each form produces a pair of entries, both in group s: a debit for the form's
              // total at sequence s, and a credit of the same amount on the sales credit account
              // at s + 1. For example, with sequencia 501 and two forms, the first form uses
              // 501/502 and the second uses 503/504, which leaves sequencia at 505.
              sql = this.CriaSQLCorrente(1, Convert.ToDouble(this.PegaTotalForma(formas[index])), true, "RPS N°" + this.numero_RPS + (pedido > 0 ? " PEDIDO N°" + pedido : ""), this.caixa_id, conta, this.tomador_id, 0, "VENDA", nomeConta, sequencia, formas[index].ToString(), pedido, false, true, 0, 0, grupoLancamento, new DateTime?(DateTime.Now));
              comandos.Add(new NpgsqlCommand(sql));
              conta = this.Conta_Credito_vendas;
              nomeConta = this.Nome_Conta_Credito;
              ++sequencia;
              // The credit is due today for form 1 and on the emission date for any other form.
              DateTime vencimento = formas[index] != 1 ? Convert.ToDateTime(this.dtEmissao.Text) : DateTime.Now.Date;
              sql = this.CriaSQLCorrente(1, -Convert.ToDouble(this.PegaTotalForma(formas[index])), true, "RPS N°" + this.numero_RPS + (pedido > 0 ? " PEDIDO N°" + pedido : ""), this.caixa_id, conta, 0, 0, "VENDA", nomeConta, sequencia, "0", pedido, true, true, 0, 0, grupoLancamento, new DateTime?(vencimento));
              comandos.Add(new NpgsqlCommand(sql));
              // The two CriaSQLContraPartida calls link the debit and the credit to each other in
              // both directions.
              sql = this.CriaSQLContraPartida(grupoLancamento, sequencia, grupoLancamento);
              comandos.Add(new NpgsqlCommand(sql));
              sql = this.CriaSQLContraPartida(sequencia, grupoLancamento, grupoLancamento);
              comandos.Add(new NpgsqlCommand(sql));
              // Each installment of this form in dtFinanceiro becomes a cash movement. Forms other
              // than 1 and 4 also get a title numbered from titulo, with the count of installments
              // of the same type passed along, and titulo advances by one per title.
              DataView dvFinanceiro = this.dtFinanceiro.DefaultView;
              dvFinanceiro.RowFilter = "tipo = " + formas[index];
              for (int linha = 0; linha < dvFinanceiro.ToTable().Rows.Count; ++linha)
              {
                int tituloAtual = titulo;
                // Forms 1 and 4 carry title number zero.
                if (Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]) == 1 || Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]) == 4)
                  tituloAtual = 0;
                else
                  tituloAtual = titulo;
                sql = this.CriaSQLCaixaMovimento(pedido, Convert.ToDouble(dvFinanceiro.ToTable().Rows[linha]["valor"]), nroComum, Convert.ToInt32(this.numero_RPS), 0, Convert.ToDateTime(dvFinanceiro.ToTable().Rows[linha]["vencimento"]), this.caixa_id, Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]), tituloAtual, Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["auxiliar"]), Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["parcela"]), dvFinanceiro.ToTable().Rows[linha]["banco"].ToString(), dvFinanceiro.ToTable().Rows[linha]["agencia"].ToString(), dvFinanceiro.ToTable().Rows[linha]["conta"].ToString(), dvFinanceiro.ToTable().Rows[linha]["cheque"].ToString());
                comandos.Add(new NpgsqlCommand(sql));
                if (Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]) != 1 && Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]) != 4)
                {
                  DataRow[] drMesmoTipo = dvFinanceiro.ToTable().Select("tipo = " + dvFinanceiro.ToTable().Rows[linha]["tipo"]?.ToString());
                  sql = this.CriaSQLTitulos(grupoLancamento, tituloAtual, Convert.ToDateTime(dvFinanceiro.ToTable().Rows[linha]["vencimento"]), Convert.ToDouble(dvFinanceiro.ToTable().Rows[linha]["valor"]), Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["tipo"]), Convert.ToInt32(dvFinanceiro.ToTable().Rows[linha]["parcela"]), "", 0, pedido, drMesmoTipo.Length);
                  comandos.Add(new NpgsqlCommand(sql));
                  ++titulo;
                }
              }
              // Steps past the credit's sequence so the next form starts a fresh pair.
              ++sequencia;
            }
          }
          else
          {
            // Without generated finance, the total goes out as one movement with register -1, form
            // 1 and installment 1, dated now. txtTotalReceber is parsed with the current culture.
            sql = this.CriaSQLCaixaMovimento(pedido, Convert.ToDouble(this.txtTotalReceber.Text), grupoLancamento, Convert.ToInt32(this.numero_RPS), 0, DateTime.Now, -1, 1, 0, 0, 1, "", "", "", "");
            comandos.Add(new NpgsqlCommand(sql));
          }
          // Cost-center rows stored under the order number with no credit account (auxiliar_c = 0,
          // tipo = 2) are moved to the ledger group and the sales credit account.
          if (this.dtPedido.Rows.Count > 0)
            comandos.Add(new NpgsqlCommand("UPDATE centro_custo_m SET nrocomum=" + grupoLancamento + ", auxiliar_c =" + this.Conta_Credito_vendas + " WHERE empresa_id =" + this.Empresa + " AND nrocomum = " + this.dtPedido.Rows[0]["pedido"]?.ToString() + " AND auxiliar_c=0 AND tipo = 2"));
        }
        else
        {
          // Each linked order row's movement gets the RPS number as cupom and nota, plus model 12,
          // matching modelo_nota on the note.
          for (int index = 0; index < this.dtPedido.Rows.Count; ++index)
            comandos.Add(new NpgsqlCommand("UPDATE caixa_movimento SET cupom = " + this.numero_RPS + ", nota = " + this.numero_RPS + ", modelo_nota = 12 WHERE record_id = " + this.dtPedido.Rows[index]["id_caixa_movimento"]?.ToString()));
        }
        // Needs the rows created by ckFinanceiroEspecifico_Click. A tax name missing from the
        // table makes Select(...)[0] throw into the catch.
        if (this.ckFinanceiroEspecifico.Checked && this.dtParametrosFinanceirosEspecificos.Rows.Count > 0)
        {
          ++sequencia;
          // The general entry negates the sum of retained ISS, IRRF, INSS, PIS, COFINS and CSLL;
          // the plain ISS value is left out. Each text box is parsed with the current culture, so
          // an empty one throws.
          double totalImpostos = Convert.ToDouble(this.txtValorISSRetido.Text) + Convert.ToDouble(this.txtValorIRRF.Text) + Convert.ToDouble(this.txtValorINSS.Text) + Convert.ToDouble(this.txtValorPIS.Text) + Convert.ToDouble(this.txtValorCofins.Text) + Convert.ToDouble(this.txtValorCSLL.Text);
          // This entry takes the sequence after the one the form loop left, carries title 0 and is
          // grouped under nroComum. Every tax entry below also uses form "5" and the same group.
          sql = this.CriaSQLCorrente(2, -totalImpostos, true, "IMPOSTO GERAL NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IMPOSTOS'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IMPOSTOS'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, 0, 0, nroComum, new DateTime?(DateTime.Now));
          comandos.Add(new NpgsqlCommand(sql));
          ++sequencia;
          // Only taxes above zero are posted. Each gets its own account, the current titulo and a
          // new sequence, and is linked both ways with sequenciaInicial, the first sequence of
          // this save. Example: with sequencia S after the forms, retained ISS 50, IRRF 15, INSS
          // 0, PIS 6,5, COFINS 30 and CSLL 10 give a general entry of -111,5 at S + 1. The tax
          // entries then take S + 2 to S + 6, and sequencia ends at S + 7.
          if (Convert.ToDouble(this.txtValorISSRetido.Text) > 0.0)
          {
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorISSRetido.Text), true, "IMP. ISS NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'ISS'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'ISS'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
          if (Convert.ToDouble(this.txtValorIRRF.Text) > 0.0)
          {
            // Unlike the other taxes, the IRRF account name is written with an "IMP. " prefix.
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorIRRF.Text), true, "IMP. IRRF NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IRRF'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", "IMP. " + this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IRRF'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
          if (Convert.ToDouble(this.txtValorINSS.Text) > 0.0)
          {
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorINSS.Text), true, "IMP. INSS NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'INSS'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'INSS'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
          if (Convert.ToDouble(this.txtValorPIS.Text) > 0.0)
          {
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorPIS.Text), true, "IMP. PIS NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'PIS'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'PIS'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
          if (Convert.ToDouble(this.txtValorCofins.Text) > 0.0)
          {
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorCofins.Text), true, "IMP. COFINS NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'COFINS'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'COFINS'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
          if (Convert.ToDouble(this.txtValorCSLL.Text) > 0.0)
          {
            sql = this.CriaSQLCorrente(2, Convert.ToDouble(this.txtValorCSLL.Text), true, "IMP. CSLL NOTA DE SERVIÇO " + this.numero_RPS, this.caixa_id, Convert.ToInt32(this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'CSLL'")[0]["auxiliar_conta"].ToString()), this.tomador_id, 0, "GERAL", this.dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'CSLL'")[0]["conta"].ToString(), sequencia, "5", pedido, false, true, titulo, 0, nroComum, new DateTime?(DateTime.Now));
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequenciaInicial, sequencia, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            sql = this.CriaSQLContraPartida(sequencia, sequenciaInicial, nroComum);
            comandos.Add(new NpgsqlCommand(sql));
            ++sequencia;
            ++titulo;
          }
        }
        // The counters are saved after every increment, so the next save continues from them. Item
        // 39 is written only for a newly inserted RPS, and item 5 only when a new order was
        // inserted.
        comandos.Add(new NpgsqlCommand(this.AtualizaParametro(19, sequencia)));
        comandos.Add(new NpgsqlCommand(this.AtualizaParametro(31, titulo)));
        if (this.dtRPS.Rows.Count == 0)
          comandos.Add(new NpgsqlCommand(this.AtualizaParametro(39, this.numero_RPS)));
        if (!this.ckNaoPedido.Checked && this.dtPedido.Rows.Count == 0)
          comandos.Add(new NpgsqlCommand(this.AtualizaParametro(5, pedido)));
        // Every queued command runs through one RetornaUpdate call. A result of zero throws, so
        // the file below is written only after the data is saved.
        if (ConsultaSQL.RetornaUpdate(comandos) > 0L)
        {
          // The signed content in monta_xml_municipio.xml_assinado is written under the RPS
          // number. LEME and SANTANA DE PARNAIBA switch to a .txt name when ckEnviaArqTxt is
          // checked, but the content is the same. File.CreateText overwrites any file already at
          // that path.
          this.GeraValidaXML();
          string path;
          switch (this.lblCidadeEmitente.Text)
          {
            case "LEME":
              path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\" + this.numero_RPS + "-env-RPS.xml";
              if (this.ckEnviaArqTxt.Checked)
                path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\" + this.numero_RPS + ".txt";
              break;
            case "SANTANA DE PARNAIBA":
              path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\" + this.numero_RPS + "-env-RPS.xml";
              if (this.ckEnviaArqTxt.Checked)
              {
                path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\" + this.numero_RPS + ".txt";
                break;
              }
              break;
            default:
              path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\" + this.numero_RPS + "-env-RPS.xml";
              break;
          }
          StreamWriter text = File.CreateText(path);
          text.Write(this.monta_xml_municipio.xml_assinado);
          text.Close();
          // Runs the search handler for the saved number as if Return had been pressed in the
          // search box, then shows the RPS tab.
          this.txtPesqRPS.Text = this.numero_RPS.ToString();
          this.txtPesqPedido_PreviewKeyDown(this.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
          this.tabMae.SelectedTab = this.tabRPS;
          return "RPS gerado com sucesso!";
        }
        throw new Exception("Erro ao salvar dados");
      }
      catch (Exception ex)
      {
        // Every failure, conversion errors included, is logged with the method name and stack
        // trace, and its message is returned instead of being rethrown.
        SQLPadrao.relata_erros(this.Name, ex.Message, "SalvarDados()", ex.StackTrace);
        return ex.Message;
      }
    }
  }
}
