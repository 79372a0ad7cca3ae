/*
 * Validates, saves and reloads the form's service-invoice settings. btnSalvaConfig_Click first
 * checks the default tax fields, the service/activity rows, the accounting auxiliary, the work
 * rows and the tax-condition rules. It then queues SQL commands that replace the single settings
 * row (its descricao holds the XML from CriarXML), write the work rows to mensagens and store the
 * auxiliary as a company parameter, and hands them all to ConsultaSQL.RetornaUpdate. On success,
 * CarregarConfiguracoes reads the settings row into dtConfig, and MontaConfiguracoes parses that
 * XML into the controls and into dtServAtividade, dtImpostos and dtEspProduto, then calls
 * carregaART to reload the works. Smaller handlers delete grid rows, toggle the finance button,
 * pick the signing certificate and list keyboard shortcuts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;

namespace nota
{
    public partial class Ns_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Works in two phases. The first try block only validates: any exception there is logged,
        /// shown to the user and leaves ok false, so nothing is written. Only when every check
        /// passes does the second block build and send the SQL commands.
        /// </summary>
        private void btnSalvaConfig_Click(object sender, EventArgs e)
        {
            bool ok = false;
            try
            {
                // Blank default rates are set to "0,00" (comma as decimal separator), so the
                // values written into the saved settings are never empty strings.
                if (String.IsNullOrEmpty(txtISSPadrao.Text.Trim())) { txtISSPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtIRRFPadrao.Text.Trim())) { txtIRRFPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtPisPadrao.Text.Trim())) { txtPisPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtCofinsPadrao.Text.Trim())) { txtCofinsPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtCSLLPadrao.Text.Trim())) { txtCSLLPadrao.Text = "0,00"; }
                // A blank series is saved as "0", the same default MontaConfiguracoes uses when
                // the key is absent.
                if (String.IsNullOrEmpty(txtSerie.Text.Trim())) { txtSerie.Text = "0"; }
                if (String.IsNullOrEmpty(txtReterISSApartir.Text.Trim())) { txtReterISSApartir.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtIBSUFPadrao.Text.Trim())) { txtIBSUFPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtIBSMunPadrao.Text.Trim())) { txtIBSMunPadrao.Text = "0,00"; }
                if (String.IsNullOrEmpty(txtCBSPadrao.Text.Trim())) { txtCBSPadrao.Text = "0,00"; }

                if (dtServAtividade.Rows.Count == 0) { throw new Exception("Inserir os códigos de serviço e as atividades que serão utilizadas!"); }

                long auxiliarInformado;
                // The auxiliary must be non-empty, different from "0" and parse as a long. For
                // example, "12345" passes, while "abc" and "0" raise the error message.
                if (String.IsNullOrEmpty(txtAuxContabil.Text) || txtAuxContabil.Text == "0" || !long.TryParse(txtAuxContabil.Text.Trim(), out auxiliarInformado)) { throw new Exception("Auxiliar contábil da NFS-e inválido!"); }
                // Looks the auxiliary up among the company's accounts. Only the first matching row
                // is used below.
                DataTable dt = ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE empresa_id = " + Empresa + " and auxiliar = " + txtAuxContabil.Text.Trim()).Tables[0];
                // When no account matches, the text box is reset to the last accepted account in
                // Conta_Credito_vendas before throwing, so the field shows a valid value again.
                if (dt.Rows.Count == 0) { txtAuxContabil.Text = Conta_Credito_vendas.ToString(); throw new Exception("Conta contábil não existe!"); }
                // The accepted account number and its description are kept in form fields for use
                // outside this handler.
                Conta_Credito_vendas = Convert.ToInt32(dt.Rows[0]["auxiliar"]);
                Nome_Conta_Credito = dt.Rows[0]["descricao"].ToString();


                // EndEdit commits the cell still being edited into dtObras. Without it, the loop
                // would check that cell's old value.
                gridObras.EndEdit();
                for (int i = 0; i < dtObras.Rows.Count; i++)
                {
                    if (String.IsNullOrEmpty(dtObras.Rows[i]["inscImobFisc"].ToString().Trim())) { throw new Exception("A Inscrição imobiliária não pode ficar em branco!"); }
                    if (String.IsNullOrEmpty(dtObras.Rows[i]["codigo_obra"].ToString().Trim())) { throw new Exception("Código da Obra não pode ficar em branco!"); }
                }

                gridServAtividade.EndEdit();
                for (int i = 0; i < dtServAtividade.Rows.Count; i++)
                {
                    // The message uses a 1-based item number: the row at index 0 is reported as
                    // "Item: 1".
                    if (String.IsNullOrEmpty(dtServAtividade.Rows[i]["servico"].ToString())) { throw new Exception("Inserir o serviço! Item: " + (i + 1)); }
                }

                gridCondImpostos.EndEdit();
                // Holds the order numbers already accepted, so that a second rule with the same
                // order is rejected.
                List<int> lstOrdem = new List<int>();
                for (int i = 0; i < dtImpostos.Rows.Count; i++)
                {
                    // Rows marked Deleted are skipped, because reading their fields is not allowed
                    // by ADO.NET.
                    if (dtImpostos.Rows[i].RowState != DataRowState.Deleted)
                    {

                        // A blank order is written back as "0", which the next check rejects, so a
                        // blank order and a zero order give the same error.
                        dtImpostos.Rows[i]["ordem"] = String.IsNullOrEmpty(dtImpostos.Rows[i]["ordem"].ToString()) ? "0" : dtImpostos.Rows[i]["ordem"].ToString();

                        if (Convert.ToInt32(dtImpostos.Rows[i]["ordem"]) == 0) { throw new Exception("O número da ordem não pode ser zero"); }
                        if (lstOrdem.Contains(Convert.ToInt32(dtImpostos.Rows[i]["ordem"].ToString())))
                        {
                            throw new Exception("Ordem da regra repetida!\nOrdem: " + dtImpostos.Rows[i]["ordem"].ToString());
                        }

                        string op1 = dtImpostos.Rows[i]["operador1"].ToString();
                        string op2 = dtImpostos.Rows[i]["operador2"].ToString();
                        decimal vl1 = Convert.ToDecimal(dtImpostos.Rows[i]["valor1"]);
                        decimal vl2 = Convert.ToDecimal(dtImpostos.Rows[i]["valor2"]);
                        decimal per = Convert.ToDecimal(dtImpostos.Rows[i]["percentual"]);

                        // Rejects a rule whose two operators both contain "<". For example, "<"
                        // with "<=" fails, while "<" with ">" passes.
                        if (op1.Contains("<") && op2.Contains("<")) { throw new Exception("Erro na fórmula! Não é possível ter dois operadores iguais!"); }
                        // The second value may not be lower than the first unless the second
                        // operator is "-". For example, valor1 1000 with valor2 500 and operator2
                        // "<" throws, but the same values with operator2 "-" are accepted.
                        if (vl2 < vl1 && op2 != "-") { throw new Exception("O valor da segunda condição é menor que o valor da primeira!"); }
                        // The order number is recorded only after the rule passes every check
                        // above.
                        lstOrdem.Add(Convert.ToInt32(dtImpostos.Rows[i]["ordem"].ToString()));
                    }
                }

                ok = true;
            }
            catch (Exception ex)
            {
                // Errors are logged with the form name and a method tag; the "2" suffix in the
                // second catch tells the save phase apart from this validation phase.
                SQLPadrao.relata_erros(this.Name, ex.Message, "btnSalvaConfig_Click()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }

            if (ok)
            {
                try
                {
                    // Commands are collected in execution order and passed together in a single
                    // RetornaUpdate call.
                    List<String> Lstcmd = new List<string>();

                    //Salva configurações
                    Lstcmd.Add("DELETE FROM nota_calculos WHERE empresa_id = " + Empresa + " AND numero = 0 and tipo_nota = 32");
                    // The DELETE queued just before this INSERT leaves one settings row per
                    // company with numero 0 and tipo_nota 32. The XML is embedded as a string
                    // literal, with single quotes doubled.
                    Lstcmd.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) " +
                                "VALUES( " + Empresa + ", 32, 'CONFIG_NFSN',true,0,0,true, '" + CriarXML().Replace("'", "''") + "')");

                    for (int i = 0; i < dtObras.Rows.Count; i++)
                    {
                        // Rows in the Deleted or Detached state are neither inserted nor updated
                        // by this loop.
                        if (dtObras.Rows[i].RowState != DataRowState.Deleted && dtObras.Rows[i].RowState != DataRowState.Detached)
                        {
                            // A negative record_id causes an INSERT; any other value updates the
                            // existing mensagens row with that id. Both store
                            // "codigo|inscricao|descricao", which is the layout carregaART splits
                            // on '|'.
                            if (Convert.ToInt32(dtObras.Rows[i]["record_id"]) < 0)
                            {
                                Lstcmd.Add("INSERT INTO mensagens(empresa_id,tipo, descricao) VALUES(" + Mestre.Properties.Settings.Default.SettingEmpresa + ", 23, '" + dtObras.Rows[i]["codigo_obra"].ToString().Trim().Replace("'", "''") + "|" + dtObras.Rows[i]["inscImobFisc"].ToString().Trim().Replace("'", "''") + "|" + dtObras.Rows[i]["descricao"].ToString().Trim().Replace("'", "''") + "')");
                            }
                            else
                            {
                                Lstcmd.Add("UPDATE mensagens SET descricao = '" + dtObras.Rows[i]["codigo_obra"].ToString().Trim().Replace("'", "''") + "|" + dtObras.Rows[i]["inscImobFisc"].ToString().Trim().Replace("'", "''") + "|" + dtObras.Rows[i]["descricao"].ToString().Trim().Replace("'", "''") + "' WHERE record_id = " + dtObras.Rows[i]["record_id"]);
                            }
                        }
                    }
                    // The auxiliary text is stored in the company parameter with item 71, the
                    // value checked against contas above.
                    Lstcmd.Add("UPDATE empresa_parametro SET campo_valor = " + txtAuxContabil.Text + " WHERE item = 71 AND empresa_id = " + Empresa);

                    // A result greater than zero is treated as success; anything else shows the
                    // failure message.
                    Int64 RecordId = ConsultaSQL.RetornaUpdate(Lstcmd);

                    if (RecordId > 0)
                    {
                        // Reloads from the database in the required order: CarregarConfiguracoes
                        // fills dtConfig, which MontaConfiguracoes then reads. The form thus shows
                        // what was actually stored.
                        CarregarConfiguracoes();
                        MontaConfiguracoes();

                        MessageBox.Show("Configurações da NFS-e salvas com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // tabRPS is missing only when MontaConfiguracoes found no settings and
                        // removed it. That tab is not added back, so a first-time save closes the
                        // form.
                        if (!tabMae.TabPages.Contains(tabRPS)) { this.Close(); }


                        // Sends a notification whose body carries the day and time of the change,
                        // formatted as dd/MM/yyyy and HH:mm:ss.
                        padrao.utilitarios.EnviarEmail("Configurações de NFS-e", "Alteração feita em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss"), true);
                    }
                    else
                        MessageBox.Show("Erro ao salvar configurações!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    SQLPadrao.relata_erros(this.Name, ex.Message, "btnSalvaConfig_Click()2", ex.StackTrace);
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces dtConfig with a fresh table. Merging into an empty table with
        /// MissingSchemaAction.Add copies both the columns and the rows of the settings query.
        /// </summary>
        public void CarregarConfiguracoes()
        {
            Mestre.classes.comandos_sql classConf = new Mestre.classes.comandos_sql();

            dtConfig = new DataTable();
            dtConfig.Merge(classConf.RetornaDataSet("SELECT descricao FROM nota_calculos WHERE tipo_nota = 32 AND numero = 0 AND empresa_id = " + Empresa + " order by numero").Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// Only the first row of dtConfig is used. With no rows, the form is reduced to the
        /// settings tab. The XML is loaded with DataSet.ReadXml, which turns the single
        /// "parametros" element into a one-row table whose columns are the setting names, and turns
        /// repeated elements into their own tables.
        /// </summary>
        public void MontaConfiguracoes()
        {
            if (dtConfig.Rows.Count > 0)
            {
                DataSet dsConfguracoes = new DataSet();
                // The reader and ReadXml sit outside the try below, so malformed XML raises to the
                // caller instead of being swallowed.
                XmlTextReader xmlFile = new XmlTextReader(new StringReader(dtConfig.Rows[0]["descricao"].ToString().Trim()));
                dsConfguracoes.ReadXml(xmlFile);

                // The empty catch at the end means the first failing conversion silently stops the
                // loading of every later field. carregaART still runs afterwards.
                try
                {
                    txtSeriePadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "serie", "0");
                    txtSerie.Text = VerificaCampo(dsConfguracoes, "parametros", "serie", "0");
                    // Numeric settings are stored as combo box indexes and applied straight to
                    // SelectedIndex.
                    cbTribISSNPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "tributacao_issqn", "0"));
                    cbOperacaoPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "regime_trib_municipal", "0"));
                    cbApuracaoTribSN.SelectedIndex = Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "apuracao_trib_sn", "0"));


                    cbServPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "servico_padrao", "0"));
                    // issRetido is stored 1-based, so it is shifted to a 0-based index. A stored
                    // "1" selects index 0, and the default "0" gives -1, which clears the
                    // selection.
                    cbIssRetPadrao.SelectedIndex = (Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "issRetido", "0"))) - 1;
                    cbOpcSimplesPadrao.SelectedIndex = (Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "opcaoSimples", "0")));

                    // The service id is kept in Tag, while Text shows the service code.
                    txtCodServicoPadrao.Tag = VerificaCampo(dsConfguracoes, "parametros", "id_servico", "0");
                    txtCodServicoPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "codServico", "");
                    txtDescServPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "DescServico", "");
                    nbs_padrao = VerificaCampo(dsConfguracoes, "parametros", "nbs", "");

                    txtISSPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "ISS", "0,00");
                    txtIRRFPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "IRRF", "0,00");
                    txtInssPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "INSS", "0,00");
                    txtPisPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "PIS", "0,00");
                    txtCofinsPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "COFINS", "0,00");
                    txtCSLLPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "CSLL", "0,00");
                    txtIBSUFPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "IBS", "0,00");
                    txtIBSMunPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "IBSMun", "0,00");
                    txtCBSPadrao.Text = VerificaCampo(dsConfguracoes, "parametros", "CBS", "0,00");

                    cbExigINSSPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(dsConfguracoes, "parametros", "exigibilidadeISS", "0"));

                    ckDestacarIss.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "DestacaISS", "false"));
                    ckNaoGerarFinanceiroPadrao.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "NaoGerarFinanceiro", "false"));
                    ckImprimeDescValor.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "ImprimeValorProduto", "false"));
                    ckDiscUnidQtd.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "ImprimeUnidadeQuantidade", "false"));
                    ckFinanceiroEspecifico.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "financeiro_especifico", "false"));
                    ckNaoPedido.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "NaoGerarPedido", "true"));
                    txtReterISSApartir.Text = VerificaCampo(dsConfguracoes, "parametros", "reterIssValor", "0,00");
                    txtTexoPadraoServicos.Text = VerificaCampo(dsConfguracoes, "parametros", "textoPadrao", "");
                    ckEnviaEmailPref.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "nao_envia_email", "false"));

                    ckRemontarFinanceiro.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "remontaFinanceiro", "false"));

                    // modo_transmissao_pweb is a form field rather than a control, read from the
                    // "modotransmissao" key.
                    modo_transmissao_pweb = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "modotransmissao", "false"));

                    cbSubItemServico.Text = VerificaCampo(dsConfguracoes, "parametros", "cod_trib_nacional", "");
                    txtCodTribMunicipal.Text = VerificaCampo(dsConfguracoes, "parametros", "cod_trib_municipal", "");

                    ckCalculaISS.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_iss", "false"));
                    ckCalculaIRRF.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_irrf", "false"));
                    ckCalculaINSS.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_inss", "false"));
                    ckCalculaPIS.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_pis", "false"));
                    ckCalculaCofins.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_cofins", "false"));
                    ckCalculaCSLL.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_csll", "false"));
                    ckCalculaIBSUF.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_ibs", "false"));
                    ckCalculaIBSMun.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_ibs_mun", "false"));
                    ckCalculaCBS.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "calc_cbs", "false"));
                    ckCidadePrest.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "cidade_prest_opt", "false"));

                    txtEmailContador.Text = VerificaCampo(dsConfguracoes, "parametros", "email_contador", "");

                    // This nested try lets an invalid ImpostoAproximado value fail alone without
                    // stopping the loading of the lists below. When the key is absent, the box is
                    // checked by default.
                    try
                    {
                        ckImpostoAproximado.Checked = Convert.ToBoolean(VerificaCampo(dsConfguracoes, "parametros", "ImpostoAproximado", "true"));
                    }
                    catch { }

                    // ServicoAtividade holds entries separated by '|', and each entry holds fields
                    // separated by '#': service text, tax value and an optional municipal value.
                    // For example, "0107-Desc#2,00|" gives one row with valor_municipal -1, and
                    // the trailing empty entry is skipped.
                    dtServAtividade.Rows.Clear();
                    String Servativ = VerificaCampo(dsConfguracoes, "parametros", "ServicoAtividade", "");
                    if (!String.IsNullOrEmpty(Servativ))
                    {
                        String[] linhaServAtiv = Servativ.Split('|');
                        foreach (string linha in linhaServAtiv)
                        {
                            if (!String.IsNullOrEmpty(linha))
                            {
                                String[] campos = linha.Split('#');
                                DataRow NovaServAtiv = dtServAtividade.NewRow();

                                string[] codigo = campos[0].Split('-');
                                // The part before the first '-' is looked up in dtCodigosServicos.
                                // When found, the display text is rebuilt from the catalogue as
                                // "codigo - descricao". Otherwise the stored text is kept
                                // unchanged.
                                var resultCodServicos = dtCodigosServicos.Select("codigo = '" + codigo[0] + "'");

                                NovaServAtiv["servico"] = resultCodServicos.Length > 0 ? resultCodServicos[0]["codigo"]?.ToString() + " - " + resultCodServicos[0]["descricao"]?.ToString() : campos[0];
                                NovaServAtiv["valor_imposto"] = campos[1];

                                // The municipal value is the third field; an entry without it
                                // gets -1.
                                if (campos.Length > 2) { NovaServAtiv["valor_municipal"] = campos[2]; }
                                else { NovaServAtiv["valor_municipal"] = -1; }
                                dtServAtividade.Rows.Add(NovaServAtiv);
                            }
                        }
                    }

                    // Conditions are first gathered in a clone with the same schema. Its view is
                    // then sorted by ordem and merged into the emptied dtImpostos, so the grid
                    // lists the rules in their order.
                    DataTable dtCondImpAux = new DataTable();
                    dtCondImpAux = dtImpostos.Clone();
                    DataView dv = dtCondImpAux.DefaultView;

                    dtImpostos.Rows.Clear();
                    // Two XML layouts are accepted: "condicao" elements whose text ReadXml exposes
                    // as condicao_Text, and "condicoesImpostos" rows with a condicao column. Each
                    // string has '#'-separated fields: imposto, operador1, valor1, operador2,
                    // valor2, percentual, cod_servico, tipo_pessoa, ordem and an optional
                    // tipo_empresa.
                    if (dsConfguracoes.Tables.Contains("condicao"))
                    {
                        for (int j = 0; j < dsConfguracoes.Tables["condicao"].Rows.Count; j++)
                        {
                            string[] cond = dsConfguracoes.Tables["condicao"].Rows[j]["condicao_Text"].ToString().Split('#');
                            DataRow drcond = dtCondImpAux.NewRow();
                            drcond["imposto"] = cond[0];
                            drcond["operador1"] = cond[1];
                            // Empty limit values are shown as "0,00", so the decimal conversions
                            // in the save validation have a number to work with.
                            drcond["valor1"] = String.IsNullOrEmpty(cond[2]) ? "0,00" : cond[2];
                            drcond["operador2"] = cond[3];
                            drcond["valor2"] = String.IsNullOrEmpty(cond[4]) ? "0,00" : cond[4];
                            drcond["percentual"] = cond[5];
                            // An empty or "0" service code is shown as the placeholder "-". The
                            // same applies to tipo_pessoa below.
                            if (String.IsNullOrEmpty(cond[6]) || cond[6] == "0") { drcond["cod_servico"] = "-"; }
                            else { drcond["cod_servico"] = cond[6]; }
                            if (String.IsNullOrEmpty(cond[7]) || cond[7] == "0") { drcond["tipo_pessoa"] = "-"; }
                            else { drcond["tipo_pessoa"] = cond[7]; }
                            drcond["ordem"] = cond[8];
                            // With only nine fields, cond[9] throws IndexOutOfRangeException, and
                            // the catch then sets tipo_empresa to "-".
                            try { drcond["tipo_empresa"] = cond[9]; }
                            catch { drcond["tipo_empresa"] = "-"; }
                            dtCondImpAux.Rows.Add(drcond);
                        }
                    }
                    if (dsConfguracoes.Tables.Contains("condicoesImpostos"))
                    {
                        for (int j = 0; j < dsConfguracoes.Tables["condicoesImpostos"].Rows.Count; j++)
                        {
                            if (dsConfguracoes.Tables["condicoesImpostos"].Columns.Contains("condicao"))
                            {
                                // This layout is read only when the table has a condicao column;
                                // the mapping of the fields is the same as in the loop above.
                                string[] cond = dsConfguracoes.Tables["condicoesImpostos"].Rows[j]["condicao"].ToString().Split('#');
                                DataRow drcond = dtCondImpAux.NewRow();
                                drcond["imposto"] = cond[0];
                                drcond["operador1"] = cond[1];
                                drcond["valor1"] = String.IsNullOrEmpty(cond[2]) ? "0,00" : cond[2];
                                drcond["operador2"] = cond[3];
                                drcond["valor2"] = String.IsNullOrEmpty(cond[4]) ? "0,00" : cond[4];
                                drcond["percentual"] = cond[5];
                                if (String.IsNullOrEmpty(cond[6]) || cond[6] == "0") { drcond["cod_servico"] = "-"; }
                                else { drcond["cod_servico"] = cond[6]; }
                                if (String.IsNullOrEmpty(cond[7]) || cond[7] == "0") { drcond["tipo_pessoa"] = "-"; }
                                else { drcond["tipo_pessoa"] = cond[7]; }
                                drcond["ordem"] = cond[8];
                                try { drcond["tipo_empresa"] = cond[9]; }
                                catch { drcond["tipo_empresa"] = "-"; }
                                dtCondImpAux.Rows.Add(drcond);
                            }
                        }
                    }

                    // The sort is set after all rows are added, and ToTable copies the rows in
                    // that sorted order.
                    dv.Sort = "ordem";
                    dtImpostos.Merge(dv.ToTable(), true, MissingSchemaAction.Add);

                    // Specific products also come in two layouts: ServicosEspecificos rows with a
                    // prodEsp column, or prodEsp elements read as prodEsp_Text. Each holds four
                    // '#'-separated fields: codigo, produto, operador and imposto.
                    dtEspProduto.Rows.Clear();
                    if (dsConfguracoes.Tables.Contains("ServicosEspecificos"))
                    {
                        for (int k = 0; k < dsConfguracoes.Tables["ServicosEspecificos"].Rows.Count; k++)
                        {
                            if (dsConfguracoes.Tables["ServicosEspecificos"].Columns.Contains("prodEsp"))
                            {
                                string[] Espec = dsConfguracoes.Tables["ServicosEspecificos"].Rows[k]["prodEsp"].ToString().Split('#');
                                DataRow drEsp = dtEspProduto.NewRow();
                                drEsp["codigo"] = Espec[0];
                                drEsp["produto"] = Espec[1];
                                drEsp["operador"] = Espec[2];
                                drEsp["imposto"] = Espec[3];
                                dtEspProduto.Rows.Add(drEsp);
                            }
                        }
                    }
                    if (dsConfguracoes.Tables.Contains("prodEsp"))
                    {
                        for (int k = 0; k < dsConfguracoes.Tables["prodEsp"].Rows.Count; k++)
                        {
                            string[] Espec = dsConfguracoes.Tables["prodEsp"].Rows[k]["prodEsp_Text"].ToString().Split('#');
                            DataRow drEsp = dtEspProduto.NewRow();
                            drEsp["codigo"] = Espec[0];
                            drEsp["produto"] = Espec[1];
                            drEsp["operador"] = Espec[2];
                            drEsp["imposto"] = Espec[3];
                            dtEspProduto.Rows.Add(drEsp);
                        }
                    }

                }
                catch (Exception) { }

                // Works are reloaded only when settings exist.
                carregaART();
            }
            else
            {
                // With no settings row, only the settings tab and the tabs not removed here stay
                // visible. The first save then closes the form, because tabRPS is gone.
                tabMae.SelectedTab = tabConfig;
                tabMae.TabPages.Remove(tabRPS);
                tabMae.TabPages.Remove(tabMonitoracao);
                tabMae.TabPages.Remove(tabXML);
                tabMae.TabPages.Remove(tabDanfe);
                tabMae.Refresh();
            }

            try
            {
                // Recursively deletes the "nota_servico/config" folder under the application
                // directory on every call. Any error, such as the folder not existing, is ignored.
                Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico", "config"), true);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds dtObras, the two autocomplete lists and the description combo from mensagens
        /// rows with tipo 23. Each descricao is split on '|' into code, real-estate registration
        /// and description, the layout written by btnSalvaConfig_Click.
        /// </summary>
        public void carregaART()
        {
            dtObras.Rows.Clear();
            cbDescObra.Items.Clear();
            DataTable dtCon = new DataTable();
            Mestre.classes.comandos_sql Conmes = new Mestre.classes.comandos_sql();
            dtCon.Merge(Conmes.RetornaDataSet("SELECT * FROM mensagens WHERE tipo = '23' AND empresa_id = " + Empresa).Tables[0], true, MissingSchemaAction.Add);

            AutoCompleteStringCollection colAutoComple1 = new AutoCompleteStringCollection();
            AutoCompleteStringCollection colAutoComple2 = new AutoCompleteStringCollection();

            for (int i = 0; i < dtCon.Rows.Count; i++)
            {
                if (!String.IsNullOrEmpty(dtCon.Rows[i]["descricao"].ToString()))
                {
                    DataRow dr = dtObras.NewRow();

                    // The database record_id is kept, so that a later save updates this row
                    // instead of inserting a new one.
                    dr["record_id"] = dtCon.Rows[i]["record_id"].ToString();
                    String[] dt = dtCon.Rows[i]["descricao"].ToString().Split('|');
                    colAutoComple1.Add(dt[0]);
                    colAutoComple2.Add(dt[1]);
                    dr["codigo_obra"] = dt[0];
                    dr["inscImobFisc"] = dt[1];
                    // An entry with only two parts throws on dt[2]. The catch leaves the
                    // description empty and the row is still added. Blank descriptions are not
                    // added to the combo.
                    try
                    {
                        if (!String.IsNullOrEmpty(dt[2].Trim())) { cbDescObra.Items.Add(dt[2]); }
                        dr["descricao"] = dt[2];
                    }
                    catch { }
                    dtObras.Rows.Add(dr);
                }
            }
            txtCodigoObra.AutoCompleteCustomSource = colAutoComple1;
            txtInscrImob.AutoCompleteCustomSource = colAutoComple2;
        }

        /// <summary>
        /// Maps the codes "1" to "4" to regime labels. Any other value, including null, falls to
        /// the default and returns an empty string.
        /// </summary>
        public string VerificaRegime(string tipo_emp)
        {
            switch (tipo_emp)
            {
                case "1":
                    return "NORMAL";
                case "2":
                    return "EPP";
                case "3":
                    return "MICRO";
                case "4":
                    return "SIMPLES NACIONAL";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the value of column campo in the first row of table tabela as a string. It falls
        /// back to padrao when the table or column is missing or the table has no rows. A present
        /// but null value gives "" rather than padrao, because DBNull converts to an empty string.
        /// </summary>
        public string VerificaCampo(DataSet ds, string tabela, string campo, string padrao)
        {
            if (ds.Tables.Contains(tabela))
            {
                if (ds.Tables[tabela].Columns.Contains(campo))
                {
                    if (ds.Tables[tabela].Rows.Count > 0)
                        return ds.Tables[tabela].Rows[0][campo].ToString();
                    else
                        return padrao;
                }
                else
                {
                    return padrao;
                }
            }
            else
            {
                return padrao;
            }
        }

        private void cbCodServico_SelectedIndexChanged(object sender, EventArgs e)
        {
            // limpando_dados suppresses the validation while the form is being cleared, so that
            // programmatic changes to the selection do not trigger it.
            if (!limpando_dados)
            {
                ChamandoValidacao_Validating(new Object(), new System.ComponentModel.CancelEventArgs());
            }
        }

        private void gridServAtividade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) and on other columns are ignored. Delete on the
            // DataRowView marks the bound row as deleted in its table.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && bsServAtividade.Current != null && gridServAtividade.Columns[e.ColumnIndex].Name == "colExcluirAtivServ")
            {
                ((DataRowView)bsServAtividade.Current).Delete();
            }
        }

        private void gridServicos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // After a service row is removed, GeraDiscriminacao and the validation run again,
                // so the derived text and the checks follow the removal.
                if (gridServicos.Columns[e.ColumnIndex].Name == "colExcluirProduto")
                {
                    ((DataRowView)bsServicos.Current).Delete();
                    GeraDiscriminacao();

                    ChamandoValidacao_Validating(new Object(), new System.ComponentModel.CancelEventArgs());
                }
            }
        }

        private void ckGerarFinanceiro_CheckedChanged(object sender, EventArgs e)
        {
            // The finance button is enabled only while automatic generation is unchecked. When
            // rebuilding is also on, it additionally needs plano_pagto_cliente to be 0. For
            // example, rebuild on with plan 5 keeps it disabled.
            if (ckRemontarFinanceiro.Checked)
            {
                if (plano_pagto_cliente == 0)
                    btnFinanceiro.Enabled = !ckGerarFinanceiro.Checked;
                else
                    btnFinanceiro.Enabled = false;
            }
            else
            {
                btnFinanceiro.Enabled = !ckGerarFinanceiro.Checked;
            }

            // The panel expands to 150 when generation is unchecked, and otherwise collapses to
            // the height of its top strip.
            if (!ckGerarFinanceiro.Checked)
                pnFinanceiro.Height = 150;
            else
                pnFinanceiro.Height = pnTopoFinanceiro.Height;
        }



        /// <summary>
        /// When the user picks a certificate and confirms, its subject is saved in the settings and
        /// its expiry date is read back by that subject. The tooltip and VerificaCertificado run
        /// whether or not a certificate was chosen.
        /// </summary>
        private void picCertificado_Click(object sender, EventArgs e)
        {
            nota_eletronica _nota = new nota_eletronica();
            if (_nota.SelecionarCertificado())
            {
                if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Mestre.Properties.Settings.Default["certificado_nfe"] = _nota.oCertificado.Subject.ToString();
                    Mestre.Properties.Settings.Default.Save();

                    // Formatting to dd/MM/yyyy and parsing back drops the time part, leaving only
                    // the expiry day.
                    String data = Convert.ToDateTime(_nota.retorna_data_validade_certificado(Mestre.Properties.Settings.Default.certificado_nfe)).ToString("dd/MM/yyyy");
                    vencimento_certificado = Convert.ToDateTime(data);
                }
            }

            toolTip1.ToolTipTitle = "Atenção!";
            toolTip1.Active = true;
            // The wording switches between "venceu" and "vence" by comparing the expiry with the
            // current moment.
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 0);
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 3000);

            VerificaCertificado();

        }

        /// <summary>
        /// Fills a shortcut dialog with key and description pairs. The empty pairs act as blank
        /// separator lines between the groups.
        /// </summary>
        private void imgAtalhos_Click(object sender, EventArgs e)
        {
            Mestre.Ge_01_10 busca = new Mestre.Ge_01_10();
            busca.listView1.Items.Clear();

            // The listed keys are display text only; nothing here binds them to actions.
            busca.AdicionaAtalho("F1", "Novo DPS");
            busca.AdicionaAtalho("F3", "Localizar Cliente");
            busca.AdicionaAtalho("F4", "Localizar Produto");

            busca.AdicionaAtalho("", "");
            busca.AdicionaAtalho("F5", "Pré Visualizar");
            busca.AdicionaAtalho("F6", "Abrir XML");
            busca.AdicionaAtalho("F7", "Definir Financeiro");
            busca.AdicionaAtalho("F8", "Consultar DPS no Sefin");

            busca.AdicionaAtalho("", "");
            busca.AdicionaAtalho("F10", "Gerar DPS");
            busca.AdicionaAtalho("F11", "Configurações do DPS");
            busca.AdicionaAtalho("F12", "Fecha a Tela");

            busca.AdicionaAtalho("", "");
            busca.AdicionaAtalho("Ctrl + P", "Localizar um Pedido de Venda");
            busca.AdicionaAtalho("Ctrl + R", "Localizar um  de DPS");
            busca.AdicionaAtalho("Ctrl + N", "Localizar uma Nota da Prefeitura");
            busca.AdicionaAtalho("Alt + Right", "Próximo DPS");
            busca.AdicionaAtalho("Alt + Left", "DPS Anterior");
            busca.ShowDialog();
        }

    }
}
