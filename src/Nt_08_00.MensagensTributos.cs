/*
 * Form code for an invoice screen that fills in tax codes for each item, applies per-invoice
 * option overrides, recomputes totals and builds the additional-information text.
 * VerificarConfiguracoes matches one item row against the dtCST rule table and writes ICMS, IPI,
 * PIS and COFINS fields into that row. ModificandoOpcoes applies dtOpcoes rows to the ICMS and
 * final-consumer checkboxes. VerificaTributos uses RetornaAliquotaNCM and TableNCMS to fill each
 * item's valorTributo and the shared mensagem_tributo. CriarMensagem then joins that text with the
 * standard, client and CFOP messages loaded by CarregarMensagens, so VerificaTributos has to run
 * before CriarMensagem for the tax line to appear.
 */
using Mestre.classes;
using Meus_Controles;
using padrao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace nota
{
    public partial class Nt_08_00 : Form_pai3
    {
        /// <summary>
        /// Tests the item row dr against every dtCST rule in order. Each criterion starts as
        /// passing and is narrowed only when the rule fills that column. A rule that passes every
        /// criterion writes its values into dr. Each field is written only when the rule has a
        /// value for it, so every field ends up with the value from the last matching rule that
        /// sets it.
        /// </summary>
        private void VerificarConfiguracoes(DataRow dr)
        {
            decimal total = Convert.ToDecimal(dr["total"]);
            decimal desconto = Convert.ToDecimal(dr["desconto"]);

            bool estado = true;
            bool ncm = true;
            bool nacional = true;
            bool cfop = true;
            bool produto = true;
            bool regime = true;
            bool pessoa = true;
            bool contribuinte = true;

            // Eleven digits gives 1 and any other digit count gives 2. For example,
            // "123.456.789-01" strips to 11 digits and gives 1. The result is compared with the
            // first character of the rule's pessoa column.
            int CNPJ_CPF = utilitarios.RetornaNumeros(drCliente[0]["cgc_cic"].ToString()).Length == 11 ? 1 : 2;
            // A "1" here selects the Simples nacional branch further down. Substring throws if the
            // combo text is empty.
            string regimeEmpresa = cbCRT.Text.Substring(0, 1);
            string regimeNota = "0";
            string ncm_nota = "";
            string cfop_estado_nota = "";
            // CST codes for which the PIS or COFINS value is forced to zero after a rule matches.
            // The rate is still recorded.
            List<string> EstadosNordeste = new List<string>(new string[] { "04", "06", "07", "08", "09" });
            List<string> Estados = new List<string>(new string[] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" });

            String contribuinteNotaDestinataria = drCliente[0]["contribuinte"].ToString();
            monta_nfe montaNFe = new monta_nfe();

            decimal totalOutrasDespesas = Convert.ToDecimal( dr["item_frete"]) + Convert.ToDecimal(dr["item_seguro"])+ Convert.ToDecimal(dr["item_outras"]);
            if (Configuracoes.DsConfig.dtCST.Rows.Count > 0)
            {
                for (int i = 0; i < Configuracoes.DsConfig.dtCST.Rows.Count; i++)
                {
                    // Every flag is reset for each rule so that one rule's result does not affect
                    // the next rule's test.
                    estado = true;
                    nacional = true;
                    contribuinte = true;
                    cfop = true;
                    produto = true;
                    regime = true;
                    pessoa = true;
                    ncm = true;
                    string codigo_produto = dr["codigo"].ToString();
                    string codigo_sequencia = Configuracoes.DsConfig.dtCST.Rows[i]["produto"].ToString();
                    // The marker sets how the rule code is compared. "[" means prefix, so "[12"
                    // matches codes starting with "12". "]" means suffix, "=" means exact, "#"
                    // means contains and "!" means not equal. With no marker, produto stays true
                    // and the rule applies to any product. Replace removes every copy of the
                    // marker, not only the first.
                    if (codigo_sequencia.Contains("["))
                        produto = codigo_produto.StartsWith(codigo_sequencia.Replace("[", ""));
                    else if (codigo_sequencia.Contains("]"))
                        produto = codigo_produto.EndsWith(codigo_sequencia.Replace("]", ""));
                    else if (codigo_sequencia.Contains("="))
                        produto = codigo_produto.Equals(codigo_sequencia.Replace("=", ""));
                    else if (codigo_sequencia.Contains("#"))
                        produto = codigo_produto.Contains(codigo_sequencia.Replace("#", ""));
                    else if (codigo_sequencia.Contains("!"))
                        produto = !codigo_produto.Equals(codigo_sequencia.Replace("!", ""));

                    // An empty rule state matches any client. Otherwise the rule state must equal
                    // the client's estado exactly.
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString()))
                        estado = drCliente[0]["estado"].ToString() == Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString();
                    else
                        estado = true;
                    // NCM is tested only when the item has one. If the item's NCM is empty, ncm
                    // stays true whatever the rule says. An empty rule NCM has no marker, so it
                    // also passes.
                    if (!string.IsNullOrEmpty(dr["ncm"].ToString()))
                    {
                        ncm_nota = dr["ncm"].ToString();
                        string ncm_configuracao = Configuracoes.DsConfig.dtCST.Rows[i]["ncm"].ToString();

                        if (ncm_configuracao.Contains("["))
                            ncm = ncm_nota.StartsWith(ncm_configuracao.Replace("[", ""));
                        else if (ncm_configuracao.Contains("]"))
                            ncm = ncm_nota.EndsWith(ncm_configuracao.Replace("]", ""));
                        else if (ncm_configuracao.Contains("="))
                            ncm = ncm_nota.Equals(ncm_configuracao.Replace("=", ""));
                        else if (ncm_configuracao.Contains("#"))
                            ncm = ncm_nota.Contains(ncm_configuracao.Replace("#", ""));
                        else if (ncm_configuracao.Contains("!"))
                            ncm = !ncm_nota.Equals(ncm_configuracao.Replace("!", ""));
                    }
                    // The first character of the rule's nacional column decides the test. "0"
                    // accepts any item. "1" requires the item's nacional to be true, and any other
                    // value requires it to be false. For example, rule "2" with an item marked
                    // True compares 1 with 0 and fails. The item value must be a string that
                    // Convert.ToBoolean accepts.
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["nacional"].ToString().Substring(0, 1) != "0")
                        nacional = (Convert.ToBoolean(dr["nacional"].ToString()) ? 1 : 0) == (Configuracoes.DsConfig.dtCST.Rows[i]["nacional"].ToString().Substring(0, 1) == "1" ? 1 : 0);
                    else
                        nacional = true;

                    // regimeNota is set to "0" and is not changed in this method, so a rule whose
                    // first character is not "0" reaches the else branch. There, the rule passes
                    // only when that character is not "1".
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                    {
                        if (regimeNota == "1")
                            regime = Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) == "1";//Normal
                        else
                            regime = Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) != "1"; //outros
                    }
                    else
                        regime = true;

                    // A rule starting with "1" or "2" must equal CNPJ_CPF, so it selects either
                    // the 11-digit documents or all others.
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        pessoa = CNPJ_CPF.ToString() == Configuracoes.DsConfig.dtCST.Rows[i]["pessoa"].ToString().Substring(0, 1);//Normal
                    else
                        pessoa = true;//Outros - Nenhum tipo de pessoa foi selecionada

                    //Tipo de CFOP          n = Nenhum, 0 = Não exportação, 1 = Somente exportação
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                        cfop_estado_nota = txtCFOP.Text.Trim();
                    else if (Configuracoes.DsConfig.dtCST.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                        cfop_estado_nota = dr["cfo"].ToString();

                    // An empty rule CFOP accepts any CFOP. Otherwise the comparison is an exact
                    // string match.
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cfop"].ToString()))
                        cfop = (cfop_estado_nota == Configuracoes.DsConfig.dtCST.Rows[i]["cfop"].ToString());
                    else
                        cfop = true;

                    // A rule value starting with "9" is treated as "0" before it is compared with
                    // the client's contribuinte flag. For example, a rule "9 - ..." matches a
                    // client with "0". An empty rule value leaves contribuinte as set at the top
                    // of the loop.
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["contribuinteICMS"].ToString()))
                    {
                        string contribuinteRegra = Configuracoes.DsConfig.dtCST.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);
                        if (contribuinteRegra == "9") contribuinteRegra = "0";
                        if (contribuinteRegra == drCliente[0]["contribuinte"].ToString()) contribuinte = true;
                        else contribuinte = false;
                    }
                    // All eight criteria must pass before any of the rule's values are written.
                    if (estado && ncm && nacional && cfop && produto && pessoa && regime && contribuinte)
                    {
                        // For Simples nacional only cst_icms is written. The other branch also
                        // writes origem_cst, using "0" when the rule has no origin.
                        if (regimeEmpresa == "1")//Simples nacional
                        {
                            string origem_cstICMS = "";
                            if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString()))
                                origem_cstICMS = Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString();
                            else
                                origem_cstICMS = "0";
                            if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString()))
                                dr["cst_icms"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString();
                        }
                        else
                        {
                            string origem_cstICMS = "";
                            if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString()))
                                origem_cstICMS = Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString();
                            else
                                origem_cstICMS = "0";
                            dr["origem_cst"] = origem_cstICMS;
                            if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString()))
                            {
                                dr["cst_icms"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString();
                            }
                        }
                        // cenq and cst_ipi are copied as raw column values. The PIS and COFINS
                        // CSTs are left-padded to two digits, so "1" becomes "01", which is the
                        // form the zeroing list uses.
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cenq"].ToString()))
                            dr["cenq"] = Configuracoes.DsConfig.dtCST.Rows[i]["cenq"];
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_ipi"].ToString()))
                            dr["cst_ipi"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_ipi"];
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_pis"].ToString()))
                            dr["cst_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_pis"].ToString().PadLeft(2, '0');
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_cofins"].ToString()))
                            dr["cst_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_cofins"].ToString().PadLeft(2, '0');

                        // The PIS value is the rule percentage divided by 100, times the item
                        // total. For example, 1.65 on 200.00 gives 3.30. A percentage of zero or
                        // less leaves the earlier pis and aliquota_pis in place.
                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"]) > 0)
                        {
                            dr["pis"] = Convert.ToDecimal(Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"]) / 100 * Convert.ToDecimal(dr["total"]);
                            dr["aliquota_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"];
                        }
                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"]) > 0)
                        {
                            dr["aliquota_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"];
                            dr["cofins"] = Convert.ToDecimal(Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"]) / 100 * Convert.ToDecimal(dr["total"]);
                        }
                        // The CST tested here may come from this rule or, if this rule had none,
                        // from an earlier rule or the existing row value. When it is in the list,
                        // the rate is kept and the value is set to 0.
                        if (EstadosNordeste.Contains(dr["cst_pis"].ToString()))
                        {
                            dr["aliquota_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"];
                            dr["pis"] = 0;
                        }
                        if (EstadosNordeste.Contains(dr["cst_cofins"].ToString()))
                        {
                            dr["aliquota_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"];
                            dr["cofins"] = 0;
                        }
                    }
                }
                // For each rule, builds a list of filter terms from the item CFOP, the item NCM
                // and the client state. Each term is added only for columns the rule fills. A
                // client state outside the 27-code list contributes only the rule's EX-E or EX-I
                // marker.
                for (int i = 0; i < Configuracoes.DsConfig.dtCST.Rows.Count; i++)
                {
                    var filter = new List<string>();
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cfop"].ToString()))
                        filter.Add($"CFOP = '{dr["cfo"]?.ToString()}'");
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["ncm"].ToString()))
                        filter.Add($" ncm = '{dr["ncm"]?.ToString()}'");
                    if (Estados.Contains(drCliente[0]["estado"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString()))
                            filter.Add($" estado = '{drCliente[0]["estado"].ToString()}'");
                    }
                    else
                    {
                        if (Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString() == "EX-E")
                            filter.Add(" estado = 'EX-E'");
                        else if (Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString() == "EX-I")
                            filter.Add(" estado = 'EX-I'");
                    }
                }
            }
        }
        /// <summary>
        /// Resets Calcula_ICMS and the ICMS checkbox from the original configuration, so overrides
        /// from an earlier call do not carry over. Each dtOpcoes row whose filled cfop, estado and
        /// cnpj all match the form can then set the checkboxes. Later matching rows win.
        /// </summary>
        public void ModificandoOpcoes()
        {
            List<string> notas = new List<string>();
            Configuracoes.Calcula_ICMS = Configuracoes_Originais.Calcula_ICMS;
            ckCalculaICMS.Checked = Configuracoes_Originais.Calcula_ICMS > 0;
            for (int i = 0; i < Configuracoes.DsConfig.dtOpcoes.Rows.Count; i++)
            {
                bool cfop = true;
                bool estado = true;
                bool cnpj = true;
                // A blank column is a wildcard. A filled one must equal the form value exactly,
                // and the comparison is case-sensitive.
                if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtOpcoes.Rows[i]["cfop"].ToString().Trim()))
                    cfop = Convert.ToBoolean(Configuracoes.DsConfig.dtOpcoes.Rows[i]["cfop"].ToString() == txtCFOP.Text);
                if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtOpcoes.Rows[i]["estado"].ToString().Trim()))
                    estado = Convert.ToBoolean(Configuracoes.DsConfig.dtOpcoes.Rows[i]["estado"].ToString() == cbUFDestinatario.Text);
                // Non-digits are stripped from the textbox value, but the rule value is only
                // trimmed, so a rule must store the CNPJ as digits alone.
                if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtOpcoes.Rows[i]["cnpj"].ToString()))
                    cnpj = Convert.ToBoolean(Configuracoes.DsConfig.dtOpcoes.Rows[i]["cnpj"].ToString().Trim() == utilitarios.RetornaNumeros(txtCNPJDestinatario.Text));
                if (cfop && estado && cnpj)
                {
                    // "Sim" checks the box and any other non-empty value clears it.
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtOpcoes.Rows[i]["calc_icms"].ToString()))
                        ckCalculaICMS.Checked = Configuracoes.DsConfig.dtOpcoes.Rows[i]["calc_icms"].ToString() == "Sim";
                    // This reads the checkbox after the row may have changed it. Clearing it
                    // zeroes Calcula_ICMS for the rest of the call.
                    if (!ckCalculaICMS.Checked)
                        Configuracoes.Calcula_ICMS = 0;
                    if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtOpcoes.Rows[i]["consumidor"].ToString()))
                        ckConsumidorFinal.Checked = Configuracoes.DsConfig.dtOpcoes.Rows[i]["consumidor"].ToString() == "Sim";
                }
            }
        }
        /// <summary>
        /// Builds an INSERT for a message of tipo 1 and modelo_nota 21, tied to the company and the
        /// current invoice number. Single quotes in descricao are doubled. A null descricao becomes
        /// an empty string literal.
        /// </summary>
        public string CriaSQLMensagem(string descricao, int sequencia)
        {
            return "INSERT INTO mensagens(descricao, empresa_id, modelo_nota, numero, sequencia, tipo) " +
                   "VALUES('" + descricao?.Replace("'", "''") + "', " + Empresa.ToString() + ", 21, " + numero_nota.ToString() + ", " + sequencia.ToString() + ", 1)";
        }
        /// <summary>
        /// Cuts info to at most tamanho_maximo characters. For example, "ABCDEF" with 4 gives
        /// "ABCD". info must not be null.
        /// </summary>
        public string VerificaTamanho(string info, int tamanho_maximo)
        {
            if (info.Length > tamanho_maximo)
            {
                return info.Substring(0, tamanho_maximo);
            }
            else
            {
                return info;
            }
        }
        /// <summary>
        /// Hands the items, the manual-calculation flag, the configuration and the client row to
        /// MontaNFe.CalculosNota, passing an empty table and model 21. The returned totals are
        /// written as "n2" text into the labels and textboxes. This overwrites any freight,
        /// insurance, other-expense, discount and total values typed by hand.
        /// </summary>
        private void CalculosNota()
        {
            csTotais_nota = MontaNFe.CalculosNota(dsNotas, ckCalculosManuais.Checked, Configuracoes, drCliente[0], new DataTable(), 21);
            lblBaseICMS.Text = csTotais_nota.Base_icms_venda.ToString("n2");
            lblValorICMS.Text = csTotais_nota.Valor_icms_venda.ToString("n2");
            lblTotalPis.Text = csTotais_nota.Valor_pis.ToString("n2");
            lblTotalCofins.Text = csTotais_nota.Valor_cofins.ToString("n2");
            txtFrete.Text = csTotais_nota.Total_frete.ToString("n2");
            txtSeguro.Text = csTotais_nota.Total_seguro.ToString("n2");
            txtOutrasDespesas.Text = csTotais_nota.Total_outras.ToString("n2");
            lblTotalProdutos.Text = csTotais_nota.Total_produtos.ToString("n2");
            txtDesconto.Text = csTotais_nota.Total_desconto.ToString("n2");
            txtTotalNota.Text = csTotais_nota.Total_nota.ToString("n2");
        }

        /// <summary>
        /// Rebuilds the additional-information text from scratch, one line per part. The order is:
        /// standard message, client observation, CFOP messages, tax message, contingency
        /// justification, then SAT data. The old text in txtDadosAdicionais is replaced.
        /// </summary>
        public void CriarMensagem()
        {
            StringBuilder texto_mensagem = new StringBuilder();
            if (!string.IsNullOrEmpty(Configuracoes.Msg_padrao.Trim()))
                texto_mensagem.AppendLine(Configuracoes.Msg_padrao.Trim());
            if (Configuracoes.Imprime_msg_cliente)
            {
                #region Imprime mensagem do cliente
                if (!string.IsNullOrEmpty(drCliente[0]["observacao2"].ToString().Trim()))
                    texto_mensagem.AppendLine(drCliente[0]["observacao2"].ToString());
                #endregion
            }
            if (!Configuracoes.Nao_imprime_msg_cfop)
            {
                #region NÃO Imprime mensagem CFOP                
                if (cfops_nota.Count > 0)
                {
                    // dtMensagensCFOP must be refilled before the Select calls below. Otherwise,
                    // messages for a previous CFOP set would appear.
                    CarregarMensagens(cfops_nota);
                    foreach (string cdgo in cfops_nota)
                    {
                        // Only rows whose numero equals the CFOP text are used. Within each CFOP,
                        // the lines keep the table's order, which the load sorts by sequencia.
                        DataRow[] row = dtMensagensCFOP.Select("numero = '" + cdgo + "'");

                        foreach (DataRow dr in row)
                        {
                            texto_mensagem.AppendLine(dr["descricao"].ToString());
                        }
                    }
                }
                #endregion
            }
            if (!string.IsNullOrEmpty(mensagem_tributo))
                texto_mensagem.AppendLine(mensagem_tributo);
            // The check uses the text in the box before it is replaced, not the text being built.
            if (!txtDadosAdicionais.Text.Contains(txtJustificativaContingencia.Text.Trim()))
            {
                texto_mensagem.AppendLine(txtJustificativaContingencia.Text.Trim());
            }
            // Prevents the SAT additional data from being added twice if an earlier part already
            // contains it.
            if (!texto_mensagem.ToString().Contains(ConfigSAT.dados_adicionais))
            {
                texto_mensagem.AppendLine(ConfigSAT.dados_adicionais);
            }

            txtDadosAdicionais.Text = texto_mensagem.ToString();
        }
        /// <summary>
        /// Adds up the total of the items whose cfo is in the comma-separated list, such as
        /// "5102,5405". The list is placed into the filter expression as given.
        /// </summary>
        decimal SomaCFOPs(string cfops)
        {
            decimal retorno = 0;
            string[] aux_cfops = cfops.Split(',');
            DataRow[] rows = dsNotas.Select("cfo in (" + cfops + ")");
            foreach (DataRow dr in rows)
            {
                retorno += Convert.ToDecimal(dr["total"]);
            }
            return retorno;
        }

        /// <summary>
        /// Returns true at the first item whose column, read as a string, equals dado. Returns
        /// false when nothing matches or there are no items.
        /// </summary>
        public bool VerificaItensNota(string campo, string dado)
        {
            for (int i = 0; i < dsNotas.Rows.Count; i++)
            {
                if (dsNotas.Rows[i][campo].ToString() == dado)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Clears the CFOP message table and loads only codes that are entirely digits once trimmed
        /// and that fit in a long. NumberStyles.None rejects signs, spaces and separators, so "
        /// 5102 " is kept as "5102" and "5.102" is dropped. If no code is valid, the table stays
        /// empty.
        /// </summary>
        public void CarregarMensagens(List<string> codigo)
        {
            dtMensagensCFOP.Rows.Clear();
            List<string> numeros = new List<string>();
            foreach (string item in codigo)
            {
                string numero = item?.Trim();
                long valor;
                if (!string.IsNullOrEmpty(numero) && long.TryParse(numero, NumberStyles.None, CultureInfo.InvariantCulture, out valor))
                    numeros.Add(numero);
            }
            if (numeros.Count == 0)
                return;
            // Loads the tipo 2 messages for this company and these codes, ordered by sequencia,
            // and merges them into the cleared table.
            dtMensagensCFOP.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM mensagens WHERE tipo = '2' and empresa_id = " + Empresa.ToString() + " AND numero in (" + string.Join(",", numeros) + ") ORDER BY sequencia").Tables[0]);
        }
        /// <summary>
        /// Runs only when TableNCMS has rows. If it is empty, mensagem_tributo keeps its previous
        /// value. When the sale is not to a final consumer, the message is cleared and no item
        /// values are computed.
        /// </summary>
        public void VerificaTributos()
        {
            if (TableNCMS.Rows.Count > 0)
            {
                #region Verifica tributos
                decimal valorTributo = 0;
                if (ckConsumidorFinal.Checked)
                {
                    decimal total_tributo_aproximado = 0;
                    decimal valorTributoFederal = 0;
                    decimal valorTributoEstadual = 0;
                    decimal valorTributoMunicipal = 0;
                    string csticmsnota = "";
                    for (int i = 0; i < dsNotas.Rows.Count; i++)
                    {
                        string campo_ncm = "";
                        // Product type "3" is looked up by its nbs column instead of ncm.
                        if (dsNotas.Rows[i]["tipo_produto"].ToString() == "3")
                            campo_ncm = "nbs";
                        else
                            campo_ncm = "ncm";

                        // CRT selections 0 and 3 read csosn. All others read cst_icms.
                        if (cbCRT.SelectedIndex == 0 || cbCRT.SelectedIndex == 3)
                            csticmsnota = dsNotas.Rows[i]["csosn"].ToString();
                        else
                            csticmsnota = dsNotas.Rows[i]["cst_icms"].ToString();

                        // The item value is the total times the sum of the three rates, divided by
                        // 100 and rounded to cents. For example, 100.00 with rates 4.2, 18 and 0
                        // gives 22.20. Each sphere total is rounded per item, so the three totals
                        // can differ by cents from the summed item values.
                        decimal valorTributoItem = Math.Round(Convert.ToDecimal(dsNotas.Rows[i]["total"]) * (RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 0)
                                                            + RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 1)
                                                            + RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 2)) / 100, 2);
                        dsNotas.Rows[i]["valorTributo"] = valorTributoItem;
                        valorTributoFederal += Math.Round(Convert.ToDecimal(dsNotas.Rows[i]["total"]) * (RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 0) / 100), 2);
                        valorTributoEstadual += Math.Round(Convert.ToDecimal(dsNotas.Rows[i]["total"]) * (RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 1) / 100), 2);
                        valorTributoMunicipal += Math.Round(Convert.ToDecimal(dsNotas.Rows[i]["total"]) * (RetornaAliquotaNCM(dsNotas.Rows[i][campo_ncm].ToString(), csticmsnota, 2) / 100), 2);
                        valorTributo += Convert.ToDecimal(dsNotas.Rows[i]["valorTributo"]);
                    }
                    // strImp is shared form state. Clearing it keeps text from an earlier call out
                    // of the new message.
                    strImp.Clear();
                    strImp.Append("Trib. Aprox:");
                    // A sphere whose total is zero is left out of the text.
                    if (valorTributoFederal > 0)
                        strImp.Append(" Federal: R$ " + valorTributoFederal.ToString("n2"));
                    if (valorTributoEstadual > 0)
                        strImp.Append(" Estadual: R$ " + valorTributoEstadual.ToString("n2"));
                    if (valorTributoMunicipal > 0)
                        strImp.Append(" Municipal: R$ " + valorTributoMunicipal.ToString("n2"));

                    // Percentage of the invoice total. For example, 22.20 on a total of 200.00
                    // gives 11.10. txtTotalNota must parse in the current culture and must not be
                    // zero.
                    total_tributo_aproximado = Math.Round(valorTributo * 100 / Convert.ToDecimal(txtTotalNota.Text), 2);
                    strImp.AppendLine();
                    strImp.Append("Total: R$" + valorTributo.ToString("n2") + "(" + total_tributo_aproximado + "%)");
                    // The source tag includes the chave column from the first row of TableNCMS.
                    strImp.Append(" Fonte: IBPT/FECOMERCIO " + TableNCMS.Rows[0]["chave"]?.ToString());
                    lblValorTributo.Text = valorTributo.ToString("n2");
                    mensagem_tributo = strImp.ToString();
                }
                else
                    mensagem_tributo = "";
                #endregion
            }
        }

        /// <summary>
        /// Looks up the rate row by code and the client's state, and uses the first match.
        /// tipo_imposto 0 reads percentual, 1 reads aliq_estadual and 2 reads aliq_municipal, with
        /// empty values giving 0. For other CRTs, a CST starting with 0, 3, 4 or 5 reads those same
        /// columns. Any other CST returns aliqImp, whatever tipo_imposto is. With no matching row
        /// the result is 0.
        /// </summary>
        public decimal RetornaAliquotaNCM(string ncm, string cst, int tipo_imposto)
        {
            DataRow[] dr = TableNCMS.Select("codigo = '" + ncm + "' AND uf = '" + drCliente[0]["estado"]?.ToString() + "'");
            if (dr.Length > 0)
            {
                ncm = ncm.Replace(".", "").Trim();
                if (cbCRT.SelectedIndex == 0 || cbCRT.SelectedIndex == 3)
                {
                    if (tipo_imposto == 0)
                        return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["percentual"].ToString()) ? "0" : dr[0]["percentual"].ToString());
                    else if (tipo_imposto == 1)
                        return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["aliq_estadual"].ToString()) ? "0" : dr[0]["aliq_estadual"].ToString());
                    else if (tipo_imposto == 2)
                        return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["aliq_municipal"].ToString()) ? "0" : dr[0]["aliq_municipal"].ToString());
                    else return 0;
                }
                else
                {
                    List<string> CSOSN = new List<string>(new string[] { "0", "3", "4", "5" });//Tributadas parcialmente
                    // cst must have at least one character here, or Substring throws.
                    if (CSOSN.Contains(cst.Substring(0, 1)))
                    {
                        if (tipo_imposto == 0)
                            return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["percentual"].ToString()) ? "0" : dr[0]["percentual"].ToString());
                        else if (tipo_imposto == 1)
                            return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["aliq_estadual"].ToString()) ? "0" : dr[0]["aliq_estadual"].ToString());
                        else if (tipo_imposto == 2)
                            return Convert.ToDecimal(string.IsNullOrEmpty(dr[0]["aliq_municipal"].ToString()) ? "0" : dr[0]["aliq_municipal"].ToString());
                        else return 0;
                    }
                    else
                        return Convert.ToDecimal(dr[0]["aliqImp"]);
                }
            }
            return 0;
        }
        /// <summary>
        /// Makes the tax columns of the item grid and the totals textboxes editable only while
        /// manual calculation is checked. Turning it off runs CalculosNota and then CalcularTotais,
        /// which replaces any values typed by hand.
        /// </summary>
        private void ckCalculosManuais_Click(object sender, EventArgs e)
        {
            colCSOSN.ReadOnly = !ckCalculosManuais.Checked;
            Colcst_icms.ReadOnly = !ckCalculosManuais.Checked;
            origem_cst.ReadOnly = !ckCalculosManuais.Checked;
            r_b_icms_per.ReadOnly = !ckCalculosManuais.Checked;
            r_b_icms_valor.ReadOnly = !ckCalculosManuais.Checked;
            base_icms.ReadOnly = !ckCalculosManuais.Checked;
            icms_percentual.ReadOnly = !ckCalculosManuais.Checked;
            v_icms.ReadOnly = !ckCalculosManuais.Checked;
            cst_pis.ReadOnly = !ckCalculosManuais.Checked;
            aliquota_pis.ReadOnly = !ckCalculosManuais.Checked;
            pis.ReadOnly = !ckCalculosManuais.Checked;
            cst_cofins.ReadOnly = !ckCalculosManuais.Checked;
            aliquota_cofins.ReadOnly = !ckCalculosManuais.Checked;
            cofins.ReadOnly = !ckCalculosManuais.Checked;
            txtFrete.ReadOnly = !ckCalculosManuais.Checked;
            txtSeguro.ReadOnly = !ckCalculosManuais.Checked;
            txtOutrasDespesas.ReadOnly = !ckCalculosManuais.Checked;
            txtTotalNota.ReadOnly = !ckCalculosManuais.Checked;
            txtDesconto.ReadOnly = !ckCalculosManuais.Checked;

            item_frete.ReadOnly = !ckCalculosManuais.Checked;
            item_seguro.ReadOnly = !ckCalculosManuais.Checked;
            item_outras.ReadOnly = !ckCalculosManuais.Checked;
            indTot.ReadOnly = !ckCalculosManuais.Checked;
            desconto.ReadOnly = !ckCalculosManuais.Checked;
            if (!ckCalculosManuais.Checked)
            {
                CalculosNota();
                CalcularTotais();
            }
        }
    }
}
