/*
 * Saves a transport document (conhecimento) and, unless ckNaoGerar is checked, its cash and title
 * entries. Salvar checks the number typed in txtCte, runs Validar, and then builds every SQL
 * statement as text in one list. It adds an insert or an update of the nota row and of its
 * nota_calculos XML description, depending on whether dtCTe already holds a loaded record. It then
 * adds the financial rows for each payment form and writes back the counters kept in
 * empresa_parametro items 19 and 31. The whole list goes to Consulta.RetornaUpdate in one call,
 * and the screen is reloaded through the search handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using padrao;
using System.Drawing.Drawing2D;
using Ionic.Zip;
using Mestre;
using System.Linq;
using System.Data.OleDb;
using System.ComponentModel;
using Meus_Controles;

namespace nota
{
    public partial class Cp_08_00 : Meus_Controles.Form_pai3
    {
        public void Salvar()
        {
         
            long resultado = 0;
            // The XML is built before validation, so it is ready for either the nota_calculos
            // insert or the update below.
            string xml = CriaXML();
            string sql = "";
            int nrocomum = 0;

            int numeroConvertido;
            // A non-numeric or out-of-range number stops the save before any statement is built.
            // For example, "12a" is refused and numero_cte keeps its previous value.
            if (!int.TryParse(txtCte.Text, out numeroConvertido))
            {
                MessageBox.Show("Número do conhecimento inválido.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The field numero_cte, not the text box, feeds every statement built below and the
            // reload at the end.
            numero_cte = numeroConvertido;

            // Statements are only queued inside this block. An exception thrown while building
            // them reaches the catch before RetornaUpdate, so none of the queued writes are sent.
            if (Validar())
            {
              
                try
                {
                    List<string> lista = new List<string>();

                    // An empty dtCTe means no record is loaded, so new nota and nota_calculos rows
                    // are inserted. Otherwise the loaded row is updated.
                    if (dtCTe.Rows.Count == 0)
                    {
                        // The combo indices of cbTomador, cbEmissao, cbTipoServico and cbRetira go
                        // into iss, imposto_renda, inss and pis. The tomador id comes from
                        // txtCgcCicTomador.Tag. Money text is parsed as a double and its comma
                        // turned into a dot, so with a comma-decimal culture "1234,5" becomes the
                        // literal 1234.5. The CFOP description is cut to 40 characters, and single
                        // quotes are doubled in every text value. Tipo takes the first character
                        // of cbTipoCte, so empty text throws and is caught below.
                        sql = " INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status, "+
                            " uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade, "+
                            " total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe, "+
                            " lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota, "+
                            " nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero, "+
                            " marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida, "+
                            " data_emissao, serie_sat, tipo_calculo) " +
                                                    " VALUES( " +
                                                    numero_cte.ToString() + ", " +
                                                    Empresa.ToString() + ", " +
                                                    cbTomador.SelectedIndex.ToString() + ", " +
                                                    cbEmissao.SelectedIndex.ToString() + ", " +
                                                    cbTipoServico.SelectedIndex.ToString() + ", " +
                                                    cbRetira.SelectedIndex.ToString() + ", 0, 0, 0, " +
                                                    txtCgcCicTomador.Tag?.ToString() + ", '" +
                                                    DateTime.Now.ToString() + "', true, '', " +
                                                        Convert.ToDouble(txtValorServicos.Text).ToString().
                                                        Replace(".", "").Replace(",", ".")
                                                        + ", 0, 0, 0, '" +
                                                        (txtDescricaoCfop.Text.Length > 40 ?
                                                        txtDescricaoCfop.Text.Substring(0, 40) :
                                                        txtDescricaoCfop.Text).Replace("'", "''") + "', " +
                                                    "'" + txtCfop.Text.Replace("'", "''") + "', '" + txtSerie.Text.Replace("'", "''") + "', 0, " +
                                                    cbTipoCte.Text.Substring(0, 1) + ", 0, 0, 0, 0, 0, 0, " +
                                                    (dtFinanceiro.Rows.Count > 0).ToString() + ", 0,'',0, '" +
                                                    txtChaveAcesso.Text.Trim().Replace("'", "''") + "', '', '', 0, '', false, false, false, true, 0, '', '', 0, "
                                                    + uso_cte.ToString() + " , false, '" +
                                                    DateTime.Now.ToString() + "', 0, '', 0, 0, 0, 0, 0, " +
                                                     Convert.ToDouble(txtValorReceber.Text).ToString().Replace(".", "").Replace(",", ".") +
                                                    ", 0, " +
                                                    uso_cte.ToString() + ", 0, '', '" + txtProdutoPred.Text.Replace("'", "''") + "', '', 0, '', '', 0, 0, '" +
                                                    DateTime.Now.TimeOfDay.ToString() + "', '" +
                                                    DateTime.Now.ToString() + "', '" + dtDataEmissao.Value.Date.ToString() + "','" +
                                                    txtCte.Text.Replace("'", "''") +
                                                    "','')";

                        lista.Add(sql);

                        //Descricao do Cte Normal:
                        lista.Add(" INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) VALUES( " + Empresa.ToString() +
                        ", 34, '', true , 1 , " + numero_cte.ToString() + " ,true, ' " + xml.Replace("'", "''") + "')");
                    }
                    else
                    {

                        // The description row is found by company, number and tipo_nota 34, the
                        // same key the insert branch uses.
                        lista.Add(" UPDATE nota_calculos SET descricao = '" + xml.Replace("'", "''") + "', percentual = 1, nome_calculo = '' WHERE empresa_id = " + Empresa.ToString() +
                            " AND numero = " + numero_cte.ToString() + " AND tipo_nota = 34 ");

                        // Only the first loaded row of dtCTe is targeted, through its record_id.
                        // The same money and quote handling as the insert is applied, and
                        // Convert.ToInt32 on the Tag throws if it is not numeric.
                        sql = "UPDATE nota SET " +
                            " cliente_id = " + Convert.ToInt32(txtCgcCicTomador.Tag).ToString() +
                            ", status = true " +
                            ", aliquota_inss = " + Convert.ToDouble(txtValorServicos.Text).ToString().Replace(".", "").
                            Replace(",", ".") + ", descricao_cfop = '" + 
                            (txtDescricaoCfop.Text.Length > 40 ?
                            txtDescricaoCfop.Text.Substring(0, 40) : 
                            txtDescricaoCfop.Text).Replace("'", "''") + "', cfop = '" + txtCfop.Text.Replace("'", "''") + "', gerou_financeiro = " +
                            (dtFinanceiro.Rows.Count > 0).ToString() + ", nfe_chave_acesso = '" + txtChaveAcesso.Text.Replace("'", "''") +
                            "', duplicata = true " +
                            ", nrocomum = " + nrocomum.ToString() +
                            ", imposto_renda = " + cbEmissao.SelectedIndex.ToString() +
                            ", inss = " + cbTipoServico.SelectedIndex.ToString() +
                            ", pis = " + cbRetira.SelectedIndex.ToString() +
                            ", telefone = '', hora_saida = '" + DateTime.Now.ToString("HH:mm") +
                            "', data_saida = '" + DateTime.Now.ToString() +
                            "', data_emissao = '" + dtDataEmissao.Value.Date.ToString() +
                            "', tipo = " + cbTipoCte.Text.Substring(0, 1) +
                            ", local_embarque = '', icms = " +
                            (Convert.ToDouble(txtValorReceber.Text).ToString().Replace(".", "").Replace(",", ".")) +
                            " WHERE record_id = " + dtCTe.Rows[0]["record_id"]?.ToString();

                        lista.Add(sql);

                    }

                    // When ckNaoGerar is checked, only the document statements are saved and no
                    // cash, title or counter rows are touched.
                    if (ckNaoGerar.Checked == false)
                    {
                        List<int> lsSalvar = new List<int>();
                        int aux_parcela = 0;
                        int aux_cod_caixa = 0;

                        // Item 19 holds the last cash movement code and item 31 the last parcel
                        // code. Both are read in one query and split below with DataTable.Select.
                        DataTable dtParametro = Consulta.RetornaDataSet(" SELECT campo_valor, item FROM empresa_parametro " +
                            " WHERE empresa_id = " + Empresa.ToString() + " AND item IN (19, 31) " +
                            " ORDER BY item ").Tables[0];

                        DataRow[] drLinha = dtParametro.Select("item = 19");
                        if (drLinha.Length > 0)
                        {
                            // The next code is the stored value plus one. A missing item leaves
                            // the counter at 0.
                            aux_cod_caixa = Convert.ToInt32(drLinha[0]["campo_valor"]) + 1;
                        }

                        drLinha = dtParametro.Select("item = 31");
                        if (drLinha.Length > 0)
                        {
                            aux_parcela = Convert.ToInt32(drLinha[0]["campo_valor"]) + 1;
                        }

                        // auxiliarCod keeps the first new code. It links every entry and
                        // contra-entry of this save, because aux_cod_caixa keeps growing in the
                        // loop.
                        int auxiliarCod = aux_cod_caixa;
                        // Only movements with a positive record_id were already stored, and those
                        // are deleted so the entries can be rebuilt from the current grid.
                        for (int i2 = 0; i2 < dtCaixaSalvo.Rows.Count; i2++)
                        {
                            if (Convert.ToInt32(dtCaixaSalvo.Rows[i2]["record_id"]) > 0)
                                lsSalvar.Add(Convert.ToInt32(dtCaixaSalvo.Rows[i2]["record_id"]));
                        }

                        if (lsSalvar.Count > 0)
                        {
                            sql = "DELETE FROM caixa_movimento WHERE record_id in(" + string.Join(",", lsSalvar) + ")";
                            lista.Add(sql);
                        }

                        // Each distinct payment form gets one summary entry, two contra-entries
                        // and one movement per installment.
                        List<int> lsFormas = PegaFormas();
                        for (int u = 0; u < lsFormas.Count; u++)
                        {
                            long conta_caixa = 0;
                            string nome = "";

                            //caixa conta
                            if (lsFormas[u] != 1 && lsFormas[u] != 4)
                            {
                                // For forms other than 1 and 4, the account comes from the
                                // auxiliar column of the first financial row of that form.
                                DataRow[] dr2 = dtFinanceiro.Select("tipo = " + lsFormas[u].ToString());
                                if (dr2.Length > 0)
                                {
                                    conta_caixa = Convert.ToInt64(dr2[0]["auxiliar"]);
                                }
                            }
                            else
                            {
                                conta_caixa = aux_conta_caixa;
                                nome = Nome_conta_caixa;
                            }

                            // Whichever branch ran above, the account in txtContaAuxDebito and the
                            // name Nome_conta_deb are what reach CriaSQLCorrente. A non-numeric
                            // text throws here.
                            conta_caixa = Convert.ToInt32(txtContaAuxDebito.Text); nome = Nome_conta_deb;

                            // The code is advanced before use. For example, with 100 stored in
                            // item 19, auxiliarCod is 101, this first entry gets 102, and after
                            // the second increment the counter is 103.
                            aux_cod_caixa++;

                            // The amount is the form's total from PegaTotalForma. Form 1 is dated
                            // today, and every other form uses the emission date.
                            sql = CriaSQLCorrente(24, Convert.ToDouble(PegaTotalForma(lsFormas[u])), true,
                               "CONHECIMENTO N° " + numero_cte.ToString(), id_caixa, conta_caixa,
                               Convert.ToInt32(txtCgcCicTomador.Tag),
                               0, "CONHECIMENTO DE TRANSPORTE", nome, aux_cod_caixa, "0", numero_cte, true, true,
                               0, 0, auxiliarCod,
                               (lsFormas[u] != 1 ? Convert.ToDateTime(dtDataEmissao.Text) : DateTime.Now.Date));

                            lista.Add(sql);


                            // The two contra-partida rows link the first code and this entry's
                            // code in both directions, all under the group auxiliarCod.
                            sql = CriaSQLContraPartida(auxiliarCod, aux_cod_caixa, auxiliarCod);

                            lista.Add(sql);

                            sql = CriaSQLContraPartida(aux_cod_caixa, auxiliarCod, auxiliarCod);

                            lista.Add(sql);

                            aux_cod_caixa++;

                            // The filter is set on the table's shared DefaultView and stays on it
                            // after this method. Each ToTable call copies the filtered rows into a
                            // new table.
                            DataView dt1 = dtFinanceiro.DefaultView;
                            dt1.RowFilter = "tipo = " + lsFormas[u].ToString();

                            for (int b = 0; b < dt1.ToTable().Rows.Count; b++)
                            {
                                int aux_cod_parcela = aux_parcela;

                                // Installments of forms 1 and 4 get parcel code 0 and no title.
                                // Other forms take the current parcel counter.
                                if (Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]) == 1 || Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]) == 4)
                                    aux_cod_parcela = 0;
                                else
                                    aux_cod_parcela = Convert.ToInt32(aux_parcela);


                                sql = CriaSQLCaixaMovimento(
                                    numero_cte,
                                    Convert.ToDouble(dt1.ToTable().Rows[b]["valor"]),
                                    auxiliarCod, Convert.ToInt32(numero_cte),
                                    0, Convert.ToDateTime(dt1.ToTable().Rows[b]["vencimento"]),
                                    id_caixa, Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]),
                                    aux_cod_parcela, Convert.ToInt32(dt1.ToTable().Rows[b]["auxiliar"]),
                                    Convert.ToInt32(dt1.ToTable().Rows[b]["parcela"]),
                                    dt1.ToTable().Rows[b]["banco"].ToString(),
                                    dt1.ToTable().Rows[b]["agencia"].ToString(),
                                    dt1.ToTable().Rows[b]["conta"].ToString(),
                                    dt1.ToTable().Rows[b]["cheque"].ToString()
                                    );

                                lista.Add(sql);

                                if (Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]) != 1 &&
                                    Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]) != 4)
                                {
                                    // The number of rows of this form in the filtered copy is
                                    // passed to CriaSQLTitulos with the installment.
                                    DataRow[] dr2 = dt1.ToTable().Select("tipo = " + dt1.ToTable().Rows[b]["tipo"]?.ToString());

                                    sql = CriaSQLTitulos(auxiliarCod, aux_cod_parcela, Convert.ToDateTime(dt1.ToTable().Rows[b]["vencimento"]),
                                        Convert.ToDouble(dt1.ToTable().Rows[b]["valor"]), Convert.ToInt32(dt1.ToTable().Rows[b]["tipo"]), Convert.ToInt32(dt1.ToTable().Rows[b]["parcela"]),
                                        "", 0, numero_cte, dr2.Length);

                                    lista.Add(sql);

                                    // The parcel counter advances only when a title was queued.
                                    // For example, with 50 stored in item 31, three titled
                                    // installments use 51, 52 and 53 and leave 54.
                                    aux_parcela++;
                                }
                            }

                            // The parcela column is renumbered from 1 in table order after each
                            // form. Forms handled later in the loop read these new numbers.
                            for (int v = 0; v < dtFinanceiro.Rows.Count; v++)
                            {
                                dtFinanceiro.Rows[v]["parcela"] = v + 1;
                            }

                            // Both counters are queued on every pass with their current values, so
                            // the statements from the last form carry the highest codes.
                            lista.Add(" UPDATE empresa_parametro SET campo_valor " +
                                " = " + aux_cod_caixa.ToString() + " WHERE item = 19 AND empresa_id = " + Empresa.ToString());

                            lista.Add(" UPDATE empresa_parametro SET campo_valor " +
                               " = " + aux_parcela.ToString() + " WHERE item = 31 AND empresa_id = " + Empresa.ToString());
                        }

                    }

                    // Everything queued above (deletes, inserts, updates and counter writes) is
                    // handed over in a single call.
                    resultado = Consulta.RetornaUpdate(lista);

                    MessageBox.Show("Dados salvos com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                       
                    // The document is marked as closed before the screen is reloaded.
                    cte_fechado = true;
                    txtCte.Text = numero_cte.ToString();
                    // Simulating Enter on the search field reloads the saved document by the
                    // number just written back to txtCte.
                    txtPesquisaCte_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                   
                }
                catch (Exception ex)
                {
                    // Any failure during building or saving is shown as a warning, and the form
                    // keeps its current values.
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

    }
}
