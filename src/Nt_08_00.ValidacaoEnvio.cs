/*
 * Validates the NFC-e screen, then saves, sends and e-mails the note through a chain of background
 * workers. Every edit reruns the totals and the screen checks. The XML is built in memory only
 * when those checks pass, and only an empty error table enables the generate button. bgGeraNota
 * saves the note with the number and key that the last XML build left in MontaNFe. Its completion
 * starts bgEnviarNota, whose completion reloads the note, shows the DANFE and can start
 * bgEnviarEmail. numero_nota, chave_acesso and caminho_xml are the state these steps share, so
 * GeraValidaXML must run on the current values before generation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    public partial class Nt_08_00 : Meus_Controles.Form_pai3
    {
        // as telas que esta cria e embute, a montagem da NFC-e, as linhas do emitente, do cliente e da
        // transportadora e a tabela do IBPT
        public Mestre.classes.monta_nfe MontaNFe;
        public Nt_04_00 nt_04_00;
        public Nt_04_10 nt_04_10;
        public Nt_02_30 nt_02_30;
        public Nt_02_40 nt_02_40;
        /// <summary>
        /// Progress window of the generation: its lblOcorrencia shows the current step, and
        /// FimGeracao closes it on every outcome.
        /// </summary>
        public Nt_02_10 nt_02_10_geraNota;
        public padrao.Ge_63_00 ge_63_00;
        public financeiro.Ge_23_23 ge_23_00;
        /// <summary>
        /// Only row 0 of each array is read: the emitter's nome and cgc_cic go into the e-mail
        /// text, and the client's email_nfe and email choose the recipient.
        /// </summary>
        public DataRow[] drEmitente;
        public DataRow[] drCliente;
        public DataRow[] drTransportadora;
        public DataTable TableNCMS = new DataTable();
        System.Drawing.Size tabOutros_original;

        /// <summary>
        /// Toda alteração da tela passa por aqui: refaz os totais, as conferências da tela e, sem erros,
        /// monta e valida o XML; só sem erros a NFC-e pode ser gerada.
        /// </summary>
        public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
        {
            // Nothing is recalculated before a pedido is loaded or once the note is closed, so a
            // finished note never gets its XML rebuilt or the button re-enabled.
            if (!pedido_carregado || nota_fechada) return;
            CalcularTotais();
            PrevalidacaoNFe();
            // The XML build runs only when the screen checks left no error. Its schema errors land
            // in the same table, which is why the button state is decided only after it.
            if (dtErrosXML.Rows.Count == 0)
                GeraValidaXML();
            // The button is touched only while it still reads "Gerar NFC-e", the cancelled label
            // is hidden and no protocol exists. In any other state, whatever set the button keeps
            // control of it.
            if (btnGerarNFe.Text == "Gerar NFC-e" && !lblNotaCancelada.Visible && string.IsNullOrEmpty(protocolo))
                btnGerarNFe.Enabled = dtErrosXML.Rows.Count == 0;
            // Tab caption with the current count, e.g. three errors give "Erros(3)".
            tabErros.Text = "Erros(" + dtErrosXML.Rows.Count.ToString() + ")";
        }

        /*
         * insere o erro na tabela de erros da tela
         */
        public void InserirErro(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
        {
            DataRow dr = dtErrosXML.NewRow();
            // Screen errors have no XML position, so linha and coluna stay zero. PrevalidacaoNFe
            // hides those grid columns for this reason.
            dr["linha"] = 0;
            dr["coluna"] = 0;
            dr["descricao"] = descricao;
            dr["nota"] = "999999";
            // The offending control and up to three tabs are kept on the row. Callers pass null
            // for tab levels they do not need.
            dr["controle"] = controle;
            dr["tabSelected"] = tabControle;
            dr["tabSelected2"] = tabControle2;
            dr["tabSelected3"] = tabControle3;
            dtErrosXML.Rows.Add(dr);
        }

        /// <summary>
        /// Conferências da tela antes do XML: itens, CFOP, documento do consumidor, total, parcelas do
        /// financeiro e a justificativa da contingência.
        /// </summary>
        public void PrevalidacaoNFe()
        {
            // These columns are shown again only by GeraValidaXML. When screen errors block the
            // XML build, they stay hidden.
            linhaDataGridViewTextBoxColumn.Visible = false;
            colunaDataGridViewTextBoxColumn.Visible = false;
            // Commits cells still being edited, so dsNotas and dtFinanceiro hold what the user
            // just typed before they are checked.
            gridItensNota.EndEdit();
            gridFaturamento.EndEdit();
            // The table is rebuilt on every run, so it reflects only the current state of the
            // screen.
            dtErrosXML.Rows.Clear();

            if (dsNotas.Rows.Count == 0)
                InserirErro("A nota não possui itens!", gridItensNota, tabNota, null, null);
            if (RetornaDescCFOP().Rows.Count == 0)
                InserirErro("CFOP " + txtCFOP.Text + " inválida!", txtCFOP, tabNota, null, null);
            int documento = padrao.utilitarios.RetornaNumeros(txtCNPJDestinatario.Text).Length;
            // A length of 0 (no consumer document), 11 (CPF) or 14 (CNPJ) passes; any other
            // length, e.g. 12, adds an error.
            if (documento != 0 && documento != 11 && documento != 14)
                InserirErro("CPF/CNPJ do consumidor inválido!", txtCNPJDestinatario, tabNota, null, null);
            decimal total = Convert.ToDecimal(txtTotalNota.Text);
            if (total <= 0)
                InserirErro("O total da nota deve ser maior que zero!", txtTotalNota, tabNota, null, null);
            // The installments are compared with the total only when ckGerarFinanceiro is
            // unchecked. For example, 50,00 plus 49,99 against a total of 100,00 reports "(99,99)
            // difere do total da nota (100,00)".
            if (!ckGerarFinanceiro.Checked)
            {
                decimal parcelas = 0;
                foreach (DataRow dr in dtFinanceiro.Rows)
                    parcelas += Convert.ToDecimal(RetornaZero(dr["valor"]));
                if (parcelas != total)
                    InserirErro("A soma das parcelas (" + parcelas.ToString("n2") + ") difere do total da nota (" + total.ToString("n2") + ")!", gridFaturamento, tabNota, null, null);
            }
            // Any emission type whose text does not start with "1" counts as contingency. It then
            // needs a justification of at least 15 characters after trimming.
            if (cbTipoEmissao.Text.Substring(0, 1) != "1" && txtJustificativaContingencia.Text.Trim().Length < 15)
                InserirErro("Informe a justificativa da contingência (mínimo 15 caracteres)!", txtJustificativaContingencia, tabConfig, null, null);
        }

        /// <summary>
        /// Monta o XML da NFC-e com os valores da tela, sem gravar o arquivo; os erros do esquema vão
        /// para a tabela de erros.
        /// </summary>
        public void GeraValidaXML()
        {
            // ColocandoValores copies the screen into the fields that the XML build and, later,
            // bgGeraNota_DoWork read.
            ColocandoValores();
            // Only version "4.00" builds the XML, with false so no file is written. Any other
            // version leaves caminho_xml, which the e-mail later attaches, unchanged.
            if (MontaNFe.versao_xml == "4.00")
                caminho_xml = MontaNFe.MontaXMLNFCe(false);
            linhaDataGridViewTextBoxColumn.Visible = true;
            colunaDataGridViewTextBoxColumn.Visible = true;
        }

        /// <summary>
        /// Estorno do pedido da NFC-e não enviada: tira o pedido do uso, estorna o pedido (caixa,
        /// financeiro e nota) e fecha a tela.
        /// </summary>
        public void MontaEstorno()
        {
            // An empty or zero id_caixa_movimento both become -1. For example, "" gives -1, "0"
            // gives -1 and "57" gives 57.
            int id_caixa_lancado = Convert.ToInt32(string.IsNullOrEmpty(dtPedido.Rows[0]["id_caixa_movimento"].ToString()) ? "-1" : dtPedido.Rows[0]["id_caixa_movimento"].ToString());
            if (id_caixa_lancado == 0) id_caixa_lancado = -1;

            // The pedido is released first, and the estorno runs only if that update affected a
            // row. When no row with uso = 1 is updated, only the message is shown.
            long ret_pedido = ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND pedido = " + dtPedido.Rows[0]["pedido"] + " AND empresa_id = " + Empresa.ToString());
            if (ret_pedido > 0)
            {
                estorno estp = new estorno(this.Name, Convert.ToInt32(dtPedido.Rows[0]["pedido"]), Empresa, id_caixa_lancado);
                // When the estorno finds installments already paid, the screen stays open and
                // nothing more is done.
                if (estp.erro_ja_baixado)
                {
                    MessageBox.Show("Não foi possível estornar pois o financeiro do pedido já possui baixas!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                aut_fechar_tela = true;
                // aut_fechar_tela is set before Close. BeginInvoke queues the close so it runs
                // after this handler returns.
                BeginInvoke((MethodInvoker)delegate () { Close(); });
            }
            else
                MessageBox.Show("Não foi possível estornar pois o pedido está em uso e o sistema não conseguiu retirar do uso! Tente novamente!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Gerar, enviar e enviar por e-mail
        /*
         * grava a nota (número e chave que a montagem do XML reservou), os itens, as mensagens, e liga
         * o caixa e o pedido à nota; roda fora da tela, só com os valores de ColocandoValores
         */
        private void bgGeraNota_DoWork(object sender, DoWorkEventArgs e)
        {
            // The save uses the number and key the last XML build left in MontaNFe. numero_nota
            // must be set here, before any Comando call, because Comando reads it.
            numero_nota = MontaNFe.nota_gerando;
            chave_acesso = MontaNFe.chave_acesso;
            int pedido = Convert.ToInt32(dtPedido.Rows[0]["pedido"]);
            List<NpgsqlCommand> comandos = new List<NpgsqlCommand>();

            // Comando adds @empresa and @nota. total_nota is parsed with the invariant culture, so
            // it must use a dot as decimal separator, e.g. "123.45".
            comandos.Add(Comando("INSERT INTO nota(empresa_id, nota, modelo_nota, uso, status, estornada, data_emissao, data_saida, hora_saida, " +
                " cliente_id, transportadora, frete_por_conta, cfop, descricao_cfop, serie, nfe_chave_acesso, total, pedido, gerou_financeiro, serie_sat, peso_bruto, peso_liquido) " +
                " VALUES (@empresa, @nota, 21, 21, true, false, @emissao, @saida, @hora, @cliente, @transportadora, @frete, @cfop, @descricao_cfop, @serie, @chave, @total, @pedido, @gerou, '', @peso, @peso)",
                "emissao", data_emissao.Date, "saida", data_saida.Date, "hora", data_saida.TimeOfDay, "cliente", cliente_id,
                "transportadora", transportadora_id, "frete", frete_conta, "cfop", codigo_cfop, "descricao_cfop", desc_nat_operacao,
                "serie", Convert.ToInt32(serie), "chave", chave_acesso, "total", Convert.ToDecimal(total_nota, System.Globalization.CultureInfo.InvariantCulture),
                "pedido", pedido, "gerou", gerou_financeiro, "peso", total_peso));

            foreach (DataRow dr in dsNotas.Rows)
            {
                // Origin digit plus the CSOSN when Tipo_regime is 1, otherwise plus the ICMS CST.
                // For example, origin "0" with CSOSN "102" gives "0102", and origin "0" with CST
                // "00" gives "000".
                string cst = dr["origem_cst"].ToString() + (Configuracoes.Tipo_regime == 1 ? dr["csosn"] : dr["cst_icms"]).ToString();
                // conta_despesa has ",00" removed before the integer conversion, so "3101,00"
                // becomes 3101. The custo parameter is filled from the indtot column.
                comandos.Add(Comando("INSERT INTO nota_item(empresa_id, nota, modelo_nota, uso, serie_sat, item, cfo, ncm, codigo, produto, marca, quantidade, unidade, " +
                    " unidade_nro, unitario, atualizou_estoque, desconto, situacao_tributaria, icms_percentual, v_icms, cst_ipi, ipi_percentual, valor_ipi, conta_despesa, custo, " +
                    " cst_pis, aliquota_pis, imp_vii, cst_cofins, aliquota_cofins, r_b_icms_s_valor, r_b_icms_s_per, valor_icms_st, icms, ipi) " +
                    " VALUES (@empresa, @nota, 21, 21, '', @item, @cfo, @ncm, @codigo, @produto, @marca, @quantidade, @unidade, @unidade_nro, @unitario, @atualizou, " +
                    " @desconto, @cst, @icms_percentual, @v_icms, @cst_ipi, @ipi_percentual, @valor_ipi, @conta_despesa, @custo, @cst_pis, @aliquota_pis, @imp_vii, " +
                    " @cst_cofins, @aliquota_cofins, @base_st, @iva, @valor_st, @icms, @ipi)",
                    "item", dr["item"], "cfo", dr["cfo"], "ncm", dr["ncm"], "codigo", dr["codigo"], "produto", dr["produto"], "marca", dr["marca"],
                    "quantidade", dr["quantidade"], "unidade", dr["unidade"], "unidade_nro", dr["unidade_nro"], "unitario", dr["unitario"],
                    "atualizou", dr["atualizou_estoque"], "desconto", Decimal(dr["desconto"]), "cst", cst, "icms_percentual", Decimal(dr["icms_percentual"]),
                    "v_icms", Decimal(dr["v_icms"]), "cst_ipi", dr["cst_ipi"].ToString(), "ipi_percentual", Decimal(dr["ipi_percentual"]), "valor_ipi", Decimal(dr["valor_ipi"]),
                    "conta_despesa", Convert.ToInt32(RetornaZero(dr["conta_despesa"]).Replace(",00", "")), "custo", dr["indtot"], "cst_pis", dr["cst_pis"].ToString(),
                    "aliquota_pis", Decimal(dr["aliquota_pis"]), "imp_vii", Decimal(dr["imp_vii"]), "cst_cofins", dr["cst_cofins"].ToString(),
                    "aliquota_cofins", Decimal(dr["aliquota_cofins"]), "base_st", Decimal(dr["base_icms_sub"]), "iva", Decimal(dr["iva"]),
                    "valor_st", Decimal(dr["valor_substituicao"]), "icms", Decimal(dr["icms"]), "ipi", Decimal(dr["ipi"])));
            }

            // Links the cash movement and the pedido to the new note number, and frees the pedido
            // from use.
            comandos.Add(Comando("UPDATE caixa_movimento SET nota = @nota, modelo_nota = 21 WHERE empresa_id = @empresa AND pedido = @pedido AND uso = 1", "pedido", pedido));
            comandos.Add(Comando("UPDATE pedido SET possui_nota = true, em_uso = false WHERE empresa_id = @empresa AND pedido = @pedido AND uso = 1", "pedido", pedido));
            // Removes earlier type 1 messages for this number before inserting, so saving the same
            // number again leaves a single set.
            comandos.Add(Comando("DELETE FROM mensagens WHERE empresa_id = @empresa AND tipo = '1' AND modelo_nota = 21 AND numero = @nota"));
            comandos.Add(new NpgsqlCommand(CriaSQLMensagem(dados_adicionais, 1)));
            // The screen options are stored as one semicolon-joined type 24 message. Their order
            // is fixed, e.g. "21;1;1;1;True;False;False".
            comandos.Add(new NpgsqlCommand(CriaSQLMensagem(string.Join(";", new string[] { modelo_nota.ToString(), finalidade_nota.ToString(),
                destino_operacao.ToString(), presencao_consumidor.ToString(), imprime_dt_saida.ToString(), gerar_financeiro.ToString(), calc_manuais.ToString() }), 24)));

            // All commands go through a single RetornaUpdate call. An exception skips
            // nota_salva_ok and reaches bgGeraNota_RunWorkerCompleted as e.Error.
            ConsultaSQL.RetornaUpdate(comandos);
            nota_salva_ok = true;
        }

        // comando com a empresa e o número da nota e os parâmetros em pares nome, valor
        private NpgsqlCommand Comando(string sql, params object[] valores)
        {
            // Every command gets @empresa and @nota. The rest of valores must alternate name and
            // value: even indexes are names, odd indexes are values.
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddWithValue("empresa", Empresa);
            cmd.Parameters.AddWithValue("nota", numero_nota);
            for (int i = 0; i < valores.Length; i += 2)
                cmd.Parameters.AddWithValue(valores[i].ToString(), valores[i + 1] ?? DBNull.Value);
            return cmd;
        }

        private decimal Decimal(object valor)
        {
            return Convert.ToDecimal(RetornaZero(valor));
        }

        private void bgGeraNota_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed save is logged, the screen is handed back and the send never starts.
            if (e.Error != null)
            {
                sqlPadrao.relata_erros(Name, e.Error.Message, "bgGeraNota_DoWork()", e.Error.StackTrace);
                FimGeracao();
                MessageBox.Show("Não foi possível salvar a nota: " + e.Error.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            nt_02_10_geraNota.lblOcorrencia.Text = "Enviando a nota ao SEFAZ...";
            bgEnviarNota.RunWorkerAsync();
        }

        /*
         * envia a nota gravada ao SEFAZ; o resultado (protocolo ou motivo da rejeição) fica na nota
         */
        private void bgEnviarNota_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reapplies the saved number and key, so the send targets exactly the note that
            // bgGeraNota_DoWork wrote.
            MontaNFe.nota_gerando = numero_nota;
            MontaNFe.chave_acesso = chave_acesso;
            MontaNFe.EnviarNotaSefaz();
        }

        /*
         * recarrega a nota enviada, mostra o DANFE na monitoração e, se configurado, envia o e-mail
         */
        private void bgEnviarNota_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A send error is only logged here. The note is still reloaded, and the missing
            // protocol then shows the warning.
            if (e.Error != null)
                sqlPadrao.relata_erros(Name, e.Error.Message, "bgEnviarNota_DoWork()", e.Error.StackTrace);
            FimGeracao();
            txtNota.Text = numero_nota.ToString();
            // Simulating Enter on txtNota reloads the saved note; protocolo and dtNota are read
            // only after this reload.
            txtNota_PreviewKeyDown(txtNota, new PreviewKeyDownEventArgs(Keys.Enter));
            if (string.IsNullOrEmpty(protocolo))
            {
                // The reason shown is the exception message if there was one, otherwise
                // motivo_erro_retorno_nfe from the reloaded note, otherwise empty.
                MessageBox.Show("NFC-e " + numero_nota.ToString() + " não autorizada!\n" + (e.Error != null ? e.Error.Message : dtNota.Rows.Count > 0 ? dtNota.Rows[0]["motivo_erro_retorno_nfe"].ToString() : ""),
                    "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            nota_enviada_ok = true;
            // Orientacao 2 asks for the A4 DANFE (type 2). Any other value asks for the continuous
            // roll (type 3).
            Nt_04_00.nt_04_00.crArquivos.ReportSource = MontaNFe.MontaDanfeNFCe(Configuracoes.Orientacao == 2 ? 2 : 3);
            if (!ckMonitoracao.Checked && tabMae.Contains(tabPreview))
                tabMae.SelectedTab = tabNota;
            // The e-mail goes out only when sending is checked, a client is loaded and at least
            // one address is filled. email_nfe is preferred, so with email_nfe empty and email
            // set, email is used.
            if (ckEnviarXMLPDF.Checked && drCliente != null && !string.IsNullOrEmpty((drCliente[0]["email_nfe"].ToString() + drCliente[0]["email"].ToString()).Trim()))
                bgEnviarEmail.RunWorkerAsync(string.IsNullOrEmpty(drCliente[0]["email_nfe"].ToString()) ? drCliente[0]["email"].ToString() : drCliente[0]["email_nfe"].ToString());
        }

        /*
         * e-mail ao cliente com o DANFE em PDF e o XML autorizado
         */
        private void bgEnviarEmail_DoWork(object sender, DoWorkEventArgs e)
        {
            string pdf = Path.Combine(Application.StartupPath, chave_acesso + ".pdf");
            // The PDF is created on the thread that owns Nt_04_00. Invoke waits for it to finish,
            // so the file exists before it is attached.
            Nt_04_00.nt_04_00.Invoke((MethodInvoker)delegate { Nt_04_00.nt_04_00.CriaPDF(pdf); });
            string mensagem = "Segue em anexo o arquivo digital da Nota Fiscal de Consumidor Eletrônica gerada pela empresa " + drEmitente[0]["nome"] +
                              " CPF/CNPJ: " + drEmitente[0]["cgc_cic"];
            // The PDF and the authorized XML from caminho_xml are attached. EnviarEmail skips
            // attachments whose file is missing and reports its own failure to the user.
            e.Result = MontaNFe.EnviarEmail(ConfigEmail.Email, e.Argument.ToString(), "NFC-e Chave Acesso: " + chave_acesso,
                MontaNFe.MontaMensagem(mensagem), new string[] { pdf, caminho_xml }, Name);
        }

        private void bgEnviarEmail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only unexpected exceptions reach here. A failed send has already been reported
            // inside EnviarEmail.
            if (e.Error != null)
                sqlPadrao.relata_erros(Name, e.Error.Message, "bgEnviarEmail_DoWork()", e.Error.StackTrace);
        }

        // fecha a janela de andamento e devolve a tela ao usuário
        private void FimGeracao()
        {
            // Called after a failed save and after every send attempt, so the screen is always
            // re-enabled and the progress window closed.
            this.Enabled = true;
            gerando_documento = false;
            if (nt_02_10_geraNota != null)
                nt_02_10_geraNota.Close();
        }
        #endregion
    }
}
