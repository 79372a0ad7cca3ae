/*
 * Wires the CT-e screen together. Shown loads the emitente row, the state list and company
 * parameters 26, 58 and 115, then builds cte_Simplificado, embeds cp_06_02 and clears the screen;
 * the other handlers depend on what it sets. The toolbar hands the loaded CT-e number to
 * cte_Simplificado to send, cancel or query status. The city combos keep the codigo_municipio_*
 * fields in step with per-UF city tables. Delivery grid edits cascade to the document tables keyed
 * by item_entrega. Validar refills dtErros, and double-clicking an error selects its tabs and
 * focuses its control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;
using Mestre;
using Mestre.classes;
using Mestre.classes.cte;
using Npgsql;
using padrao;

namespace nota
{
    /// <summary>
    /// Corpos dos eventos que o desenho do Cp_06_00 liga e que nenhum arquivo da tela traz: entrada na
    /// tela (emitente, estados, parâmetros e configurações), barra de ferramentas (novo, importar,
    /// enviar, estornar, cancelar), tomador, estados e cidades, entregas e medidas da carga,
    /// configurações, status do SEFAZ e a validação que enche dtErros.
    /// </summary>
    public partial class Cp_06_00
    {
        //códigos do ide do CT-e que CarregarCTe compara
        public enum tipo_servico { Normal = 0, Subcontratacao = 1, Redespacho = 2 }
        /// <summary>
        /// The tipo_cte values match the leading digit that cbTipoCTE text is tested with; "6"
        /// marks a substitution.
        /// </summary>
        public enum tipo_cte { Normal = 5, Subsituicao = 6 }
        public enum retira { Sim = 0, Não = 1 }
        //situação do CT-e em nota_calculos.percentual (0 aberto)
        public enum Situacao_nfe { Fechado = 1, Enviada = 2, Cancelada = 3, Inutilizada = 4 }

        #region Entrada na tela
        /// <summary>
        /// Any failure stops the sequence at that point, so Novo never runs; the error is logged
        /// through relata_erros and shown.
        /// </summary>
        private void Cp_06_00_Shown(object sender, EventArgs e)
        {
            try
            {
                // o emitente é o cadastro da própria empresa, com o endereço principal
                DataTable dtEmitente = sqlPadrao.CarregaDiversos(" AND d.record_id = @emitente", new List<string> { "1" }, new NpgsqlParameter("emitente", Empresa));
                // With no matching row, drEmitente stays null and the throw below aborts loading.
                drEmitente = dtEmitente.Rows.Count > 0 ? dtEmitente.Rows[0] : null;
                if (drEmitente == null)
                    throw new Exception("Endereço da empresa não cadastrado!");

                // The table is cleared first, so a second load does not duplicate the states.
                dtEstado.Rows.Clear();
                // UF values are trimmed so that the combo text matches the trim(e.uf) comparison
                // in CarregaCidades.
                foreach (DataRow uf in ConsultaSQL.RetornaDataSet("SELECT DISTINCT uf FROM estados ORDER BY uf").Tables[0].Rows)
                    dtEstado.Rows.Add(uf["uf"].ToString().Trim());
                // cada lista de estados com a própria posição, para que escolher um não mude os outros, ligada
                // à tabela e à coluna (o Mono não acha o membro "dtEstado.uf" no DataSet)
                foreach (ComboBox cb in new ComboBox[] { cbUFEnvioCTe, cbUFInicio, cbUFFim, cbUFInicioPrest, cbUFTermino })
                {
                    cb.BindingContext = new BindingContext();
                    cb.DataSource = dtEstado;
                    cb.DisplayMember = "uf";
                    cb.ValueMember = "uf";
                }

                // One query fetches all three items; the LEFT JOIN keeps a parameter row even when
                // no account matches, and in that case conta is empty.
                DataTable dtParametros = ConsultaSQL.RetornaDataSet("SELECT ep.item, ep.campo_valor, ep.campo_string, c.descricao AS conta " +
                    " FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id " +
                    " WHERE ep.item IN (26, 58, 115) AND ep.empresa_id = @empresa", new NpgsqlParameter("empresa", Empresa)).Tables[0];
                DataRow[] par = dtParametros.Select("item = 26");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 26 - CONTA DE BAIXA CAIXA");
                // Convert.ToInt32 on a null campo_valor throws, and the catch below reports it.
                aux_conta_caixa = Convert.ToInt32(par[0]["campo_valor"]);
                Nome_conta_caixa = par[0]["conta"].ToString();

                // e-mail da empresa: smtp|porta|ssl|e-mail|senha
                par = dtParametros.Select("item = 58");
                // If there are fewer than five pipe-separated parts, ConfigEmail is left
                // untouched. For example, "host|587|true|user|pw" gives Porta 587 and Ssl true.
                // Convert.ToBoolean accepts only true/false text, in any case.
                string[] email = par.Length > 0 ? par[0]["campo_string"].ToString().Split('|') : new string[0];
                if (email.Length > 4)
                {
                    ConfigEmail.Smtp = email[0];
                    ConfigEmail.Porta = Convert.ToInt32(email[1]);
                    ConfigEmail.Ssl = Convert.ToBoolean(email[2]);
                    ConfigEmail.Email = email[3];
                    ConfigEmail.Senha = email[4];
                }

                par = dtParametros.Select("item = 115");
                // Parameter 115 is mandatory, while 58 is optional.
                if (par.Length == 0) throw new Exception("Falta o parâmetro 115 - CONFIGURAÇÃO DO CT-E");
                CarregaConfiguracoes(par[0]);

                // It is built only after the configuration is loaded, and it receives this form;
                // every send, cancel, status and XML action goes through this instance.
                cte_Simplificado = new cte_simplificado(this);

                // a monitoração fica dentro da sua aba
                cp_06_02.TopLevel = false;
                cp_06_02.FormBorderStyle = FormBorderStyle.None;
                cp_06_02.Dock = DockStyle.Fill;
                // A Form can be added as a child control only with TopLevel false, as set above;
                // otherwise WinForms throws ArgumentException.
                tabMonitoracao.Controls.Add(cp_06_02);
                cp_06_02.Show();

                // The handler is attached in code here, so "Novo(XML)" does nothing until Shown
                // reaches this point.
                tbrImportaXML.Click += tbrImportaXML_Click;
                // Novo clears the screen for a new CT-e before focus goes to the number field.
                Novo();
                txtCTe.Focus();
            }
            catch (Exception ex)
            {
                sqlPadrao.relata_erros(Name, ex.Message, "Cp_06_00_Shown()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //parâmetro 115: conta do conhecimento (campo_valor) e, em campo_string separados por " | ", o CFOP
        //padrão e as demais configurações na ordem de ConfiguracoesTela
        private void CarregaConfiguracoes(DataRow parametro)
        {
            // A zero or negative account number leaves the box empty; a null campo_valor throws.
            txtContaAuxConh.Text = Convert.ToInt64(parametro["campo_valor"]) > 0 ? Convert.ToInt64(parametro["campo_valor"]).ToString() : "";
            nome_conta_ct = parametro["conta"].ToString();
            // The separator is " | " with its spaces, so a bare "|" stays inside a value. For
            // example, "5353 | 1 | 12345678" gives the CFOP 5353, series 1 and RNTRC 12345678.
            string[] conf = parametro["campo_string"].ToString().Split(new string[] { " | " }, StringSplitOptions.None);
            // A missing index or a blank entry falls back to the default. For example, with only 3
            // parts, valor(5, x) returns x.
            Func<int, string, string> valor = (i, padrao) => conf.Length > i && conf[i].Trim() != "" ? conf[i].Trim() : padrao;
            // Passing the current text as the default keeps what the designer set when the entry
            // is absent.
            txtCFOPadrao.Text = valor(0, txtCFOPadrao.Text);
            txtSeriePadrao.Text = valor(1, txtSeriePadrao.Text);
            txtRNTRCPadrao.Text = valor(2, "");
            // A stored index beyond the combo's items throws ArgumentOutOfRangeException.
            cbTipoTranspPadrao.SelectedIndex = Convert.ToInt32(valor(3, "0"));
            cbCodSitTribPadrao.SelectedIndex = Convert.ToInt32(valor(4, "0"));
            cbVersaoCte.Text = valor(5, cbVersaoCte.Text);
            cbOrientacao.SelectedIndex = Convert.ToInt32(valor(6, "0"));
            cbTomadorPadrao.SelectedIndex = Convert.ToInt32(valor(7, "3"));
            txtProdutoPredominantePadrao.Text = valor(8, "");
            txtEmailContador.Text = valor(9, "");
            ckEmailCte.Checked = Convert.ToBoolean(valor(10, "false"));
            // Only "1" selects production; any other value, including the default "2", selects
            // homologation.
            rbProducao.Checked = valor(11, "2") == "1";
            rbHomo.Checked = !rbProducao.Checked;
            dtCNPJAut.Rows.Clear();
            // Empty pieces are dropped, so trailing or doubled commas add no blank CNPJ rows.
            foreach (string cnpj in valor(12, "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                dtCNPJAut.Rows.Add(cnpj);
        }

        //as configurações depois do CFOP padrão, na ordem que CarregaConfiguracoes lê
        private List<string> ConfiguracoesTela()
        {
            // EndEdit commits a cell still being typed, so its CNPJ is included in dtCNPJAut.
            gridCNPJAut.EndEdit();
            // The list starts at the series, so its positions map to indexes 1 to 12 of
            // CarregaConfiguracoes; the CFOP at index 0 is not part of it. Deleted rows are
            // skipped because reading their fields throws.
            return new List<string> { txtSeriePadrao.Text.Trim(), txtRNTRCPadrao.Text.Trim(), cbTipoTranspPadrao.SelectedIndex.ToString(),
                cbCodSitTribPadrao.SelectedIndex.ToString(), cbVersaoCte.Text, cbOrientacao.SelectedIndex.ToString(),
                cbTomadorPadrao.SelectedIndex.ToString(), txtProdutoPredominantePadrao.Text.Trim(), txtEmailContador.Text.Trim(),
                ckEmailCte.Checked.ToString(), rbProducao.Checked ? "1" : "2",
                string.Join(",", dtCNPJAut.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => utilitarios.RetornaNumeros(r["cnpj"].ToString()))) };
        }

        //descrição abreviada do CFOP (tabela cfo)
        private string DescricaoCFOP(string cfop)
        {
            // A null CFOP is queried as an empty string; an unknown code returns "".
            DataTable dt = ConsultaSQL.RetornaDataSet("SELECT abreviado FROM cfo WHERE codigo = @codigo", new NpgsqlParameter("codigo", cfop ?? "")).Tables[0];
            return dt.Rows.Count > 0 ? dt.Rows[0]["abreviado"].ToString() : "";
        }
        #endregion

        #region Barra de ferramentas
        private void tbrNovo_Click(object sender, EventArgs e)
        {
            Novo();
            // Novo clears the screen but leaves the current tab, so the CT-e tab is selected
            // explicitly.
            tabMae.SelectedTab = tabCTe;
            txtCTe.Focus();
        }

        //"Importar CT-e": um CT-e gravado, pelo número, como um novo
        private void tbrImportarCTe_Click(object sender, EventArgs e)
        {
            InputBox pergunta = new InputBox("Importar CT-e", "Número do CT-e a importar:", "");
            pergunta.Dispose();
            int numero;
            // Only a positive integer triggers the import; blank or non-numeric input does
            // nothing.
            if (int.TryParse(pergunta.FileName.Trim(), out numero) && numero > 0)
                ImportarCTe(numero);
        }

        //"Novo(XML)": um CT-e Simplificado de um arquivo como um novo
        private void tbrImportaXML_Click(object sender, EventArgs e)
        {
            string arquivo;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Arquivos XML(*.xml)|*.xml";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // The path is copied out before the dialog is disposed, so it is still available
                // below.
                arquivo = dialog.FileName;
            }
            // The screen is cleared first, so the imported values land on an empty CT-e.
            Novo();
            ImportarXML(arquivo);
            // Validation runs right away, so problems in the imported file appear in dtErros.
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void tbrEnviarCTe_Click(object sender, EventArgs e)
        {
            // Without a loaded CT-e row there is nothing to send.
            if (dtCTe.Rows.Count == 0) return;
            string numero = dtCTe.Rows[0]["nota"].ToString();
            // Convert.ToInt32 throws if the nota column is not numeric.
            cte_Simplificado.conhecimento_gerando = Convert.ToInt32(numero);
            // autorizado, o CT-e vai por e-mail ao tomador quando a configuração pede
            if (cte_Simplificado.EnviaCTe() && ckEmailCte.Checked)
                EnviarEmail(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe", "envio", dtCTe.Rows[0]["nfe_chave_acesso"] + "_cte.xml"));
            // Typing the number back and simulating Return reloads the CT-e, so the screen shows
            // the state after sending. The e-mail attachment path is
            // BaseDirectory/CTe/envio/<access key>_cte.xml.
            txtCTe.Text = numero;
            txtCTe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Return));
        }

        /// <summary>
        /// The false/null arguments mark an ordinary reversal, as opposed to the cancellation path
        /// that passes true and the justification.
        /// </summary>
        private void tbrEstornarCTe_Click(object sender, EventArgs e)
        {
            if (dtCTe.Rows.Count > 0)
                estornarCTe(false, null);
        }

        //cancelamento no SEFAZ (evento 110111) com a justificativa; homologado, estorna como cancelado
        private void tbrCancelarCTe_Click(object sender, EventArgs e)
        {
            if (dtCTe.Rows.Count == 0) return;
            InputBox pergunta = new InputBox("Cancelar CT-e", "Justificativa do cancelamento (15 a 255 caracteres):", "");
            pergunta.Dispose();
            string justificativa = pergunta.FileName.Trim();
            // The length is checked after trimming, so spaces do not count toward the 15 to 255
            // characters.
            if (justificativa.Length < 15 || justificativa.Length > 255)
            {
                MessageBox.Show("Informe a justificativa do cancelamento, de 15 a 255 caracteres!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The number comes from the numero_cte field here, not from the dtCTe row as it does
            // when sending.
            cte_Simplificado.conhecimento_gerando = numero_cte;
            if (cte_Simplificado.CancelaCTe(justificativa))
                estornarCTe(true, justificativa);
        }

        private void imgStatusSefaz_Click(object sender, EventArgs e)
        {
            // Whatever text StatusServico returns is shown as it is.
            MessageBox.Show(cte_Simplificado.StatusServico(), "Status do SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void imgAtalhos_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally and disposed once it closes.
            Ge_01_10 atalhos = new Ge_01_10();
            foreach (string[] atalho in new string[][] { new[] { "F1", "Novo CT-e" }, new[] { "F3", "Localizar tomador" }, new[] { "F5", "DACTE" },
                new[] { "F6", "XML" }, new[] { "F7", "Financeiro" }, new[] { "F8", "Consulta da chave de acesso" }, new[] { "F10", "Salvar" },
                new[] { "F11", "Configurações" }, new[] { "F12", "Fechar" }, new[] { "Ctrl+P", "Localizar CT-e" }, new[] { "Alt+← / Alt+→", "CT-e anterior / seguinte" } })
                atalhos.AdicionaAtalho(atalho[0], atalho[1]);
            atalhos.ShowDialog();
            atalhos.Dispose();
        }

        private void btnVoltarP_Click(object sender, EventArgs e)
        {
            // The arrow buttons reuse the Alt+Left and Alt+Right key path through ProcessCmdKey,
            // so buttons and keys navigate the same way.
            ProcessCmdKey(ref mensagem_vazia, Keys.Alt | Keys.Left);
        }

        private void btnAvancarP_Click(object sender, EventArgs e)
        {
            ProcessCmdKey(ref mensagem_vazia, Keys.Alt | Keys.Right);
        }
        /// <summary>
        /// This is a reusable default Message, needed only because ProcessCmdKey takes its Message
        /// by ref.
        /// </summary>
        Message mensagem_vazia = new Message();
        #endregion

        #region Tomador
        //F3: pesquisa de cadastros; o escolhido é o tomador (Tag = record_id de diversos)
        private void btnLocDiversos_Click(object sender, EventArgs e)
        {
            // A new search dialog is built on every click; its result row is read after Dispose.
            ge_63_00 = new Ge_63_00(Name);
            ge_63_00.ShowDialog();
            ge_63_00.Dispose();
            // A null drRetorno means nothing was chosen, and the current tomador is kept.
            if (ge_63_00.drRetorno == null) return;
            drTomador = ge_63_00.drRetorno;
            // The Tag holds the int record_id; MontaDadosCTe sends it as id_tomador, and Validar
            // requires it to be greater than 0.
            txtCNPJTomador.Tag = Convert.ToInt32(drTomador["record_id"]);
            txtCNPJTomador.Text = drTomador["cgc_cic"].ToString();
            txtNomeTomador.Text = drTomador["nome"].ToString();
            ChamandoValidacao_Validating(sender, new CancelEventArgs());
        }

        private void btnRemoverDiversos_Click(object sender, EventArgs e)
        {
            drTomador = null;
            // A Tag of 0 makes Validar report the tomador as missing.
            txtCNPJTomador.Tag = 0;
            txtCNPJTomador.Clear();
            txtNomeTomador.Clear();
            ChamandoValidacao_Validating(sender, new CancelEventArgs());
        }
        #endregion

        #region Estados e cidades
        //cidades da UF (tabela cidades) na tabela e na lista da caixa
        private void CarregaCidades(string uf, DataTable dtCidade, ComboBox cbCidade)
        {
            // Clearing keeps the columns; on the first load, Merge with MissingSchemaAction.Add
            // creates nome_cidade and codigo_municipio.
            dtCidade.Rows.Clear();
            dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT c.nome_cidade, c.codigo_municipio FROM cidades c JOIN estados e ON e.record_id = c.estado_id " +
                " WHERE trim(e.uf) = @uf ORDER BY c.nome_cidade", new NpgsqlParameter("uf", (uf ?? "").Trim())).Tables[0], true, MissingSchemaAction.Add);
            // The combo holds plain names, not a binding, so each code is looked up by name in the
            // table through CodigoCidade.
            cbCidade.Items.Clear();
            foreach (DataRow cidade in dtCidade.Rows)
                cbCidade.Items.Add(cidade["nome_cidade"].ToString());
        }

        private static string CodigoCidade(DataTable dtCidade, string nome)
        {
            // Quotes are doubled to escape them in the Select filter, so "d'Oeste" becomes
            // "d''Oeste". A table never loaded has no columns and returns no match instead of
            // throwing.
            DataRow[] dr = dtCidade.Columns.Contains("nome_cidade") ? dtCidade.Select("nome_cidade = '" + nome.Replace("'", "''") + "'") : new DataRow[0];
            // An unknown name gives "", which Validar and btnAddEntrega treat as no city chosen.
            return dr.Length > 0 ? dr[0]["codigo_municipio"].ToString() : "";
        }

        private void cbUFEnvioCTe_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaCidades(cbUFEnvioCTe.Text, dtCidadeEnvio, cbCidadeEnvioCTe);
            // The code is reset, so a city from the previous UF is not kept until a new city is
            // picked.
            codigo_municipio_envio = "";
        }

        private void cbUFInicioPrest_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaCidades(cbUFInicioPrest.Text, dtCidadeInicio, cbCidadeInicio);
            // The same reset as for the sending city, applied to the start of the service.
            codigo_municipio_inicio = "";
        }

        private void cbUFTermino_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaCidades(cbUFTermino.Text, dtCidadeFim, cbCidadeTermino);
            // The same reset, applied to the end of the service.
            codigo_municipio_fim = "";
        }

        //ao abrir a lista vazia, carrega as cidades da UF escolhida
        private void cbCidadeEnvioCTe_Click(object sender, EventArgs e)
        {
            // Cities are loaded lazily when the list is still empty, for example when the UF was
            // set without a selection change.
            if (cbCidadeEnvioCTe.Items.Count == 0) CarregaCidades(cbUFEnvioCTe.Text, dtCidadeEnvio, cbCidadeEnvioCTe);
        }

        private void cbCidadeInicio_Click(object sender, EventArgs e)
        {
            if (cbCidadeInicio.Items.Count == 0) CarregaCidades(cbUFInicioPrest.Text, dtCidadeInicio, cbCidadeInicio);
        }

        private void cbCidadeTermino_Click(object sender, EventArgs e)
        {
            if (cbCidadeTermino.Items.Count == 0) CarregaCidades(cbUFTermino.Text, dtCidadeFim, cbCidadeTermino);
        }

        private void cbCidadeEnvioCTe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The city name is kept in cidade_emissao along with its code.
            codigo_municipio_envio = CodigoCidade(dtCidadeEnvio, cbCidadeEnvioCTe.Text);
            cidade_emissao = cbCidadeEnvioCTe.Text;
        }

        private void cbCidadeTermino_SelectedIndexChanged(object sender, EventArgs e)
        {
            codigo_municipio_fim = CodigoCidade(dtCidadeFim, cbCidadeTermino.Text);
        }
        #endregion

        #region Entregas e carga
        //uma entrega da cidade de início à de término escolhidas; valores e documentos depois
        private void btnAddEntrega_Click(object sender, EventArgs e)
        {
            // Both city handlers rerun, so the codes checked below match the names currently in
            // the combos.
            cbCidadeInicio_SelectedIndexChanged(sender, e);
            cbCidadeTermino_SelectedIndexChanged(sender, e);
            if (codigo_municipio_inicio == "" || codigo_municipio_fim == "")
            {
                MessageBox.Show("Escolha as cidades de início e de término da prestação!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The next item is the highest nItem plus 1, or 1 when the grid is empty. For example,
            // items 1 and 3 give 4; gaps left by removals are not refilled.
            int item = dtEntregas.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nItem"])).DefaultIfEmpty(0).Max() + 1;
            DataRow dr = dtEntregas.NewRow();
            dr["nItem"] = item;
            dr["cMunIni"] = codigo_municipio_inicio;
            dr["xMunIni"] = cbCidadeInicio.Text;
            dr["cMunFim"] = codigo_municipio_fim;
            dr["xMunFim"] = cbCidadeTermino.Text;
            // Values start at 0, so Validar flags the delivery until vPrest is entered in the
            // grid.
            dr["vPrest"] = 0;
            dr["vRec"] = 0;
            dr["item_entrega"] = item;
            dtEntregas.Rows.Add(dr);
            ChamandoValidacao_Validating(sender, new CancelEventArgs());
        }

        private void btnAddMedidasCarga_Click(object sender, EventArgs e)
        {
            // Adding cargo measures reuses the handler of btnAddCN.
            btnAddCN_Click(sender, e);
        }

        //entregas: remover (com seus documentos) ou editar os documentos em Cp_06_01; carga: remover
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers arrive with negative indexes and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridView grid = (DataGridView)sender;
            DataRowView linha = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // The new-row placeholder has no bound DataRowView.
            if (linha == null) return;
            if (grid == gridEntregas && e.ColumnIndex == colEditarNotas.Index)
            {
                // The dialog is built for this delivery's id_entrega, and using disposes it after
                // the modal edit.
                using (Cp_06_01 entrega = new Cp_06_01(Convert.ToInt32(linha["id_entrega"])))
                {
                    entrega.lblIDEntrega.Text = linha["id_entrega"].ToString();
                    entrega.lblItem.Text = linha["nItem"].ToString();
                    entrega.lblCidadeInicial.Text = linha["xMunIni"].ToString();
                    entrega.lblCidadeFinal.Text = linha["xMunFim"].ToString();
                    entrega.ShowDialog();
                }
            }
            else if ((grid == gridEntregas && e.ColumnIndex == colRemEntrega.Index) || (grid == gridCarga && e.ColumnIndex == colRemover.Index))
            {
                if (DialogResult.Yes != MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    return;
                // Child documents are linked to the delivery by item_entrega equal to its
                // id_entrega, and they are removed before the delivery itself. Select returns an
                // array, so removing rows while looping over it is allowed.
                if (grid == gridEntregas)
                    foreach (DataTable dt in new DataTable[] { dtNotas, dtComponentesPrest, dtEmiDocAnt, dtNotaParcial, dtUnidCarga, dtnLacre, dtinfUnidTransp, dtlacUnidTransp })
                        foreach (DataRow filho in dt.Select("item_entrega = " + linha["id_entrega"]))
                            dt.Rows.Remove(filho);
                // Rows.Remove drops the row outright instead of marking it Deleted, so later row
                // loops never see it.
                linha.Row.Table.Rows.Remove(linha.Row);
                ChamandoValidacao_Validating(sender, new CancelEventArgs());
            }
        }

        //valores da entrega: número válido; aceito, os totais são refeitos depois de gravado na linha
        private void gridEntregas_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string coluna = gridEntregas.Columns[e.ColumnIndex].DataPropertyName;
            if (coluna != "vPrest" && coluna != "vRec") return;
            double valor;
            // Parsing uses the current culture, and negatives are rejected; e.Cancel keeps the
            // editor open on the bad value.
            if (!double.TryParse(Convert.ToString(e.FormattedValue), out valor) || valor < 0)
            {
                e.Cancel = true;
                gridEntregas.Rows[e.RowIndex].ErrorText = "Valor inválido!";
                return;
            }
            gridEntregas.Rows[e.RowIndex].ErrorText = "";
            // CellValidating fires before the value reaches the row, so the recount is queued with
            // BeginInvoke to run after the commit. BeginInvoke needs a window handle, hence the
            // check.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => ChamandoValidacao_Validating(gridEntregas, new CancelEventArgs())));
        }

        //nas colunas de valor só dígitos, vírgula e apagar
        private void gridEditControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // WinForms reuses one editing control across cells, so the handler is always removed
            // first. This stops it from stacking up or carrying over to other columns.
            e.Control.KeyPress -= ValorKeyPress;
            string coluna = ((DataGridView)sender).CurrentCell.OwningColumn.DataPropertyName;
            if (coluna == "vPrest" || coluna == "vRec" || coluna == "qtd_carga")
                e.Control.KeyPress += ValorKeyPress;
        }

        private void ValorKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, comma and backspace pass, so a minus sign or a dot cannot be typed into
            // these columns.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }
        #endregion

        #region Impostos e tipos
        //partilha do ICMS com a UF de término (EC 87/2015): os campos só valem com a opção marcada
        private void ckPrestServTransp_CheckedChanged(object sender, EventArgs e)
        {
            // This only enables or disables the fields; their contents are kept when the option is
            // unchecked.
            foreach (Control campo in new Control[] { txtBCIcmsUfFim, txtICMSCombPobreza, txtValICMSCombPobreza, txtAliqIntUFFim,
                txtAliqInterUF, txtPartilhaICMS, txtValICMSPartFim, txtValIcmsPartInicio })
                campo.Enabled = ckPrestServTransp.Checked;
        }

        private void ckPrestServTransp_Click(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(sender, new CancelEventArgs());
        }

        //emissão em contingência pede a justificativa
        private void cbTipoEmissao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is normal emission; any higher index is a contingency, which Validar also
            // checks.
            bool contingencia = cbTipoEmissao.SelectedIndex > 0;
            lblJustContingencia.Visible = contingencia;
            txtJustificativaContingencia.Visible = contingencia;
        }

        //o CT-e de substituição pede a chave do substituído
        private void cbTipoCTE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The leading "6" matches tipo_cte.Subsituicao; Validar then requires a 44-digit key.
            bool substituicao = cbTipoCTE.Text.StartsWith("6");
            lblChaveSubst.Visible = substituicao;
            txtChaveAcessoSubstituicao.Visible = substituicao;
        }
        #endregion

        #region Configurações
        //força baixar de novo o pacote de esquemas do CT-e
        private void btnAtSchemas_Click(object sender, EventArgs e)
        {
            // The flag stays true if the download or extraction fails, because only the success
            // path resets it.
            forcar_download_schemas = true;
            try
            {
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe");
                // The zip is saved next to the extracted files, extracted with overwrite, and then
                // deleted.
                string destino = Path.Combine(pasta, "schemas_cte400.zip");
                Directory.CreateDirectory(pasta);
                using (WebClient web = new WebClient())
                    web.DownloadFile(new Uri(redireciona.Endereco(utilitarios.endereco_servidor.TrimEnd('/') + "/schemas_cte400.zip")), destino);
                using (ZipFile zip = ZipFile.Read(destino))
                    zip.ExtractAll(pasta, ExtractExistingFileAction.OverwriteSilently);
                File.Delete(destino);
                forcar_download_schemas = false;
                MessageBox.Show("Esquemas atualizados!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao baixar os esquemas!\n" + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //CNPJ autorizado a obter o XML (autXML)
        private void btnAutCNPJAut_Click(object sender, EventArgs e)
        {
            // A blank row is added for editing; a blank CNPJ is saved as an empty entry, which
            // loading drops.
            dtCNPJAut.Rows.Add("");
            gridCNPJAut.Focus();
        }
        #endregion

        #region Validação
        //uma linha de erro: texto, o item da entrega (0 quando não é de uma entrega) e o controle a focar, com
        //as abas que o mostram
        private void AdicionaErro(string descricao, object linha, Control controle, TabPage aba1, TabPage aba2)
        {
            DataRow dr = dtErros.NewRow();
            // Item 0 leaves the linha column null, so errors that do not belong to a delivery show
            // no item.
            if (Convert.ToInt32(linha) > 0) dr["linha"] = linha;
            dr["descricao"] = descricao;
            // The column keeps the Control object itself, which gridErros_CellDoubleClick casts
            // back to focus it.
            dr["controle"] = controle;
            dr["tabSelected1"] = aba1;
            dr["tabSelected2"] = aba2;
            dtErros.Rows.Add(dr);
        }

        //o que o CT-e Simplificado exige da tela; enche dtErros e diz se está sem erros
        private bool Validar()
        {
            // The table is cleared first, so each run lists only the problems the screen has now.
            dtErros.Rows.Clear();
            // A null Tag counts as 0; Convert.ToInt32 accepts the int set by the search as well as
            // a numeric string.
            if (Convert.ToInt32(txtCNPJTomador.Tag ?? 0) <= 0)
                AdicionaErro("Informe o tomador do serviço!", 0, txtCNPJTomador, tabCTe, null);
            // Only the length is checked (exactly 4 characters after trimming), not whether they
            // are digits.
            if (txtCFOP.Text.Trim().Length != 4)
                AdicionaErro("CFOP inválido!", 0, txtCFOP, tabCTe, null);
            if (txtNatOp.Text.Trim() == "")
                AdicionaErro("Informe a natureza da operação!", 0, txtNatOp, tabCTe, null);
            if (codigo_municipio_envio == "")
                AdicionaErro("Informe a cidade de envio do CT-e!", 0, cbCidadeEnvioCTe, tabCTe, null);
            if (cbTipoEmissao.SelectedIndex > 0 && txtJustificativaContingencia.Text.Trim().Length < 15)
                AdicionaErro("Informe a justificativa da contingência (mínimo 15 caracteres)!", 0, txtJustificativaContingencia, tabCTe, null);
            if (cbTipoCTE.Text.StartsWith("6") && utilitarios.RetornaNumeros(txtChaveAcessoSubstituicao.Text).Length != 44)
                AdicionaErro("Chave de acesso do CT-e substituído inválida!", 0, txtChaveAcessoSubstituicao, tabCTe, null);
            if (dtEntregas.Rows.Count == 0)
                AdicionaErro("Informe as entregas do CT-e!", 0, btnAddEntrega, tabCTe, null);
            // Each delivery's errors carry its nItem, so the error grid shows which row to fix.
            foreach (DataRow entrega in dtEntregas.Rows)
            {
                object item = entrega["nItem"];
                if (entrega["cMunIni"].ToString() == "" || entrega["cMunFim"].ToString() == "")
                    AdicionaErro("Entrega " + item + ": cidades de início e de término!", item, gridEntregas, tabCTe, null);
                if (entrega["vPrest"] == DBNull.Value || Convert.ToDouble(entrega["vPrest"]) <= 0)
                    AdicionaErro("Entrega " + item + ": informe o valor da prestação!", item, gridEntregas, tabCTe, null);
                string filtro = "item_entrega = " + entrega["id_entrega"];
                // A delivery passes if it has either notes or previous documents.
                if (dtNotas.Select(filtro).Length == 0 && dtEmiDocAnt.Select(filtro).Length == 0)
                    AdicionaErro("Entrega " + item + " sem documentos! Informe as notas fiscais ou CT-e anteriores.", item, gridEntregas, tabCTe, null);
            }
            if (txtProdutoPred.Text.Trim() == "")
                AdicionaErro("Informe o produto predominante!", 0, txtProdutoPred, tabCTe, tabMedidasCarga);
            if (dtQtdCarga.Rows.Count == 0)
                AdicionaErro("Informe as medidas da carga!", 0, btnAddMedidasCarga, tabCTe, tabMedidasCarga);
            // The 8-digit RNTRC is required only when transport type index 0 is selected; other
            // characters are stripped before counting.
            if (cbTipoTransp.SelectedIndex == 0 && utilitarios.RetornaNumeros(txtRNTRC.Text).Length != 8)
                AdicionaErro("RNTRC inválido (8 dígitos)!", 0, txtRNTRC, tabCTe, tabRodoviario);
            // Only a CST starting with "00" requires a base and a rate; text that does not parse
            // counts as 0 and fails the check.
            if (cbCodSitTrib.Text.StartsWith("00") && (Numero(txtBase.Text) <= 0 || Numero(txtAliqICMS.Text) <= 0))
                AdicionaErro("Informe a base e a alíquota do ICMS!", 0, txtBase, tabCTe, null);
            // The result is true only when no rule added a row.
            return dtErros.Rows.Count == 0;
        }

        static double Numero(string texto)
        {
            double valor;
            // This parses with the current culture and returns 0 instead of throwing on bad text.
            return double.TryParse(texto, out valor) ? valor : 0;
        }

        //antes de gravar: os totais das entregas e a validação da tela
        private void PrevalidacaoCTe()
        {
            // The pending grid edit is committed first, so Somar totals the value just typed.
            // Validar's result is not returned; callers read dtErros.
            gridEntregas.EndEdit();
            Somar();
            Validar();
        }

        //monta o XML do CT-e (MeuXML) e sua chave; com valida, confere pelo esquema quando ele existe
        private void GeraValidaXML(bool valida)
        {
            try
            {
                // Any exception from building the XML becomes an error row instead of propagating.
                MeuXML = cte_Simplificado.MontaXML();
                // The access key is read after MontaXML, which produces it along with the XML.
                chave_cte = cte_Simplificado.chave_acesso;
                txtChaveAcesso.Text = chave_cte;
                // With valida, each schema message is added as an error row with no control to
                // focus.
                if (valida)
                    foreach (string erro in cte_Simplificado.ValidaEsquema(MeuXML))
                        AdicionaErro(erro, 0, null, tabCTe, null);
            }
            catch (Exception ex)
            {
                AdicionaErro(ex.Message, 0, null, tabCTe, null);
            }
        }

        //XML da aba XML: o gravado, ou o que a tela monta
        private string CriaXML()
        {
            // A stored XML always takes priority; otherwise the screen is turned into XML without
            // a schema check.
            if (dtCTeXML.Rows.Count > 0) return dtCTeXML.Rows[0]["descricao"].ToString();
            GeraValidaXML(false);
            return MeuXML;
        }

        //duplo clique num erro: abre as abas e põe o foco no campo
        private void gridErros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header or outside the error rows is ignored.
            if (e.RowIndex < 0 || e.RowIndex >= dtErros.Rows.Count) return;
            DataRow erro = dtErros.Rows[e.RowIndex];
            // The pages are selected in column order, so the outer tab is activated before the
            // inner one.
            foreach (string aba in new string[] { "tabSelected1", "tabSelected2", "tabSelected3" })
            {
                TabPage pagina = erro[aba] as TabPage;
                // Empty columns yield null through the as cast and are skipped, as are pages with
                // no TabControl parent.
                if (pagina != null && pagina.Parent is TabControl) ((TabControl)pagina.Parent).SelectedTab = pagina;
            }
            Control controle = erro["controle"] as Control;
            // Errors added without a control, such as schema errors, only switch tabs.
            if (controle != null) controle.Focus();
        }
        #endregion
    }
}
