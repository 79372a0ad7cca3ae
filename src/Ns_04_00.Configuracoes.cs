/*
 * Saves and restores the NFS-e configuration of the current company. The save button first
 * validates the form and its grids, then builds a list of SQL commands and runs them together
 * through ConsultaSQL.RetornaUpdate. Those commands replace the XML configuration row in
 * nota_calculos with the text from CriarXML, insert or update the works (obras) in mensagens, and
 * store the accounting auxiliary in empresa_parametro. CarregarConfiguracoes must run before
 * MontaConfiguracoes, because it fills dtConfig, whose first row MontaConfiguracoes parses back
 * into the controls and the grids' tables. CriarXML also writes back into dtImpostos, and
 * MontaConfiguracoes rebuilds dtServAtividade, dtImpostos and dtEspProduto.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using padrao;
using Mestre.classes;
using System.Xml;
using System.IO;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        #region Variaveis e metodos de configurações

        /// <summary>
        /// Builds the configuration XML in memory and returns it as text. The root is
        /// configuracoes, with a single parametros element holding one child per setting, followed
        /// by the CondicoesImpostos and ServicosEspecificos groups. Combo boxes are stored as their
        /// SelectedIndex, so -1 is written when nothing is selected. Check boxes are stored as
        /// "True"/"False". The grid rows are flattened into '#'-separated strings, which
        /// MontaConfiguracoes splits apart in the same field order.
        /// </summary>
        public string CriarXML()
        {
            // Suffix placed after the hyphen in the timestamped file name built below.
            string Auxiliar = "2";

            StringWriter stringWriter = new StringWriter();

            MemoryStream m = new MemoryStream();

            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            // A blank default series is replaced in the text box itself, so the form shows the
            // same "0" that is saved.
            if (string.IsNullOrEmpty(txtSeriePadrao.Text.Trim()))
                txtSeriePadrao.Text = "0";

            FileStream fs = null;
            XmlTextWriter w;

            // Creates the folder nota_servico\config under the application base directory.
            // MontaConfiguracoes deletes this folder recursively at its end.
            string xmlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico", "config");
            if (!Directory.Exists(xmlFolder))
                Directory.CreateDirectory(xmlFolder);

            // The name is the company CNPJ from settings, a hyphen, the suffix "2" and a
            // twelve-digit ddMMyyHHmmss timestamp. Files created within the same second share a
            // name, and FileMode.Create overwrites the earlier one.
            fs = new FileStream(Path.Combine(xmlFolder, Mestre.Properties.Settings.Default.SettingCnpj + "-" + Auxiliar + DateTime.Now.ToString("ddMMyyHHmmss") + ".xml"), FileMode.Create);
            w = new XmlTextWriter(fs, Encoding.UTF8);

            m = new MemoryStream();

            xmlWriter = new XmlTextWriter(stringWriter);

            // From here on, w and xmlWriter refer to the same writer, which writes into
            // stringWriter. The returned string is read from that StringWriter.
            w = xmlWriter;

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("configuracoes");
            xmlWriter.WriteStartElement("parametros");

            xmlWriter.WriteElementString("tributacao", cbTribPadrao.SelectedIndex.ToString());
            xmlWriter.WriteElementString("operacao", cbOperacaoPadrao.SelectedIndex.ToString());
            xmlWriter.WriteElementString("incentivador", cbIncentivadorPadrao.SelectedIndex.ToString());
            xmlWriter.WriteElementString("tipo", cbTipoPadrao.SelectedIndex.ToString());
            xmlWriter.WriteElementString("servico", cbServPadrao.SelectedIndex.ToString());
            // Stored as index plus one; MontaConfiguracoes subtracts one on load. Index 0 is saved
            // as "1" and restored to 0, and no selection (-1) is saved as "0" and restored to -1.
            xmlWriter.WriteElementString("issRetido", (cbIssRetPadrao.SelectedIndex + 1).ToString());
            xmlWriter.WriteElementString("opcaoSimples", cbOpcSimplesPadrao.SelectedIndex.ToString());
            xmlWriter.WriteElementString("serie", txtSeriePadrao.Text.Trim());

            xmlWriter.WriteElementString("codServico", txtCodServicoPadrao.Text.Trim());
            xmlWriter.WriteElementString("DescServico", txtDescServPadrao.Text.Trim());
            // Tag holds the service id. Its ToString call throws if Tag was never set, and that
            // exception propagates to the caller.
            xmlWriter.WriteElementString("id_servico", txtCodServicoPadrao.Tag.ToString().Trim());
            xmlWriter.WriteElementString("nbs", nbs_padrao);
            xmlWriter.WriteElementString("ISS", txtISSPadrao.Text.Trim());
            xmlWriter.WriteElementString("IRRF", txtIRRFPadrao.Text.Trim());
            xmlWriter.WriteElementString("INSS", txtInssPadrao.Text.Trim());
            xmlWriter.WriteElementString("PIS", txtPisPadrao.Text.Trim());
            xmlWriter.WriteElementString("COFINS", txtCofinsPadrao.Text.Trim());
            xmlWriter.WriteElementString("CSLL", txtCSLLPadrao.Text.Trim());
            xmlWriter.WriteElementString("DestacaISS", ckDestacarIss.Checked.ToString());
            xmlWriter.WriteElementString("NaoGerarFinanceiro", ckNaoGerarFinanceiroPadrao.Checked.ToString());
            xmlWriter.WriteElementString("ImprimeValorProduto", ckImprimeDescValor.Checked.ToString());
            xmlWriter.WriteElementString("ImprimeUnidadeQuantidade", ckDiscUnidQtd.Checked.ToString());
            xmlWriter.WriteElementString("textoPadrao", txtTexoPadraoServicos.Text.Trim().ToString());
            xmlWriter.WriteElementString("financeiro_especifico", ckFinanceiroEspecifico.Checked.ToString());
            xmlWriter.WriteElementString("NaoGerarPedido", ckNaoPedido.Checked.ToString());
            xmlWriter.WriteElementString("reterIssValor", txtReterISSApartir.Text.Trim());

            xmlWriter.WriteElementString("nao_envia_email", ckNaoEmviaEmailPref.Checked.ToString());
            xmlWriter.WriteElementString("remontaFinanceiro", ckRemontarFinanceiro.Checked.ToString());
            xmlWriter.WriteElementString("exigibilidadeISS", cbExigINSS.SelectedIndex.ToString());
            xmlWriter.WriteElementString("enviaArqTxt", ckEnviaArqTxt.Checked.ToString());
            xmlWriter.WriteElementString("loginSistema", txtLoginSistema.Text.Trim());

            xmlWriter.WriteElementString("ImpostoAproximado", ckImpostoAproximado.Checked.ToString());
            xmlWriter.WriteElementString("tls", ckTLS.Checked.ToString());
            // A boolean field, written as "True"/"False" and read back with Convert.ToBoolean.
            xmlWriter.WriteElementString("modotransmissao", modo_transmissao_pweb.ToString());
            xmlWriter.WriteElementString("CidadePrestacao", ckCidadePrestacao.Checked.ToString());

            xmlWriter.WriteElementString("EmailContador", txtEmailContador.Text.Trim());

            // Each service/activity row becomes "servico#atividade#valor_imposto#valor_municipal",
            // and the rows are joined with '|'. Two rows give, for example, "a#b#1#2|c#d#3#4".
            // Neither separator is escaped, so a '#' or '|' inside a value shifts the fields on
            // load.
            List<string> listaServAtiv = new List<string>();
            for (int i = 0; i < dtServAtividade.Rows.Count; i++)
            {
                listaServAtiv.Add(dtServAtividade.Rows[i]["servico"].ToString() + "#" + dtServAtividade.Rows[i]["atividade"].ToString() + "#" + dtServAtividade.Rows[i]["valor_imposto"].ToString() + "#"
                + dtServAtividade.Rows[i]["valor_municipal"].ToString());
            }
            xmlWriter.WriteElementString("ServicoAtividade", String.Join("|", listaServAtiv));

            xmlWriter.WriteStartElement("CondicoesImpostos");
            // Commits any cell still being edited, so its value is included in the rows read
            // below.
            gridCondImpostos.EndEdit();

            for (int x = 0; x < dtImpostos.Rows.Count; x++)
            {
                // Fields of a row in the Deleted state cannot be read (DataRow throws
                // DeletedRowInaccessibleException), so removed rules are left out of the XML.
                if (dtImpostos.Rows[x].RowState != System.Data.DataRowState.Deleted)
                {
                    // Blank limits are replaced with "0,00" inside dtImpostos itself, so the grid
                    // also shows the change. The comma matches the decimal format used elsewhere
                    // in the form.
                    dtImpostos.Rows[x]["valor1"] = string.IsNullOrEmpty(dtImpostos.Rows[x]["valor1"].ToString())
                        ? "0,00" : dtImpostos.Rows[x]["valor1"];

                    dtImpostos.Rows[x]["valor2"] = string.IsNullOrEmpty(dtImpostos.Rows[x]["valor2"].ToString())
                        ? "0,00" : dtImpostos.Rows[x]["valor2"];

                    // Ten fields in a fixed order. MontaConfiguracoes reads them back by position:
                    // index 6 is cod_servico, 7 is tipo_pessoa, 8 is ordem and 9 is tipo_empresa.
                    string[] condicoes = { dtImpostos.Rows[x]["imposto"].ToString(), dtImpostos.Rows[x]["operador1"].ToString(), dtImpostos.Rows[x]["valor1"].ToString(), dtImpostos.Rows[x]["operador2"].ToString(), dtImpostos.Rows[x]["valor2"].ToString(), dtImpostos.Rows[x]["percentual"].ToString(), dtImpostos.Rows[x]["cod_servico"].ToString(), dtImpostos.Rows[x]["tipo_pessoa"].ToString(), dtImpostos.Rows[x]["ordem"].ToString(), dtImpostos.Rows[x]["tipo_empresa"].ToString() };
                    xmlWriter.WriteElementString("condicao", String.Join("#", condicoes));
                }
            }

            // Closes CondicoesImpostos. An element with no condicao children still appears empty
            // in the output.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("ServicosEspecificos");

            gridEspServ.EndEdit();
            for (int nn = 0; nn < dtEspProduto.Rows.Count; nn++)
            {
                if (dtEspProduto.Rows[nn].RowState != System.Data.DataRowState.Deleted)
                {
                    // Four fields per specific service, in the same order that MontaConfiguracoes
                    // uses: codigo, produto, operador, imposto.
                    string[] prodEsp = { dtEspProduto.Rows[nn]["codigo"].ToString(), dtEspProduto.Rows[nn]["produto"].ToString(), dtEspProduto.Rows[nn]["operador"].ToString(), dtEspProduto.Rows[nn]["imposto"].ToString() };
                    xmlWriter.WriteElementString("prodEsp", String.Join("#", prodEsp));
                }
            }

            xmlWriter.WriteEndElement();

            // These two calls close parametros and then configuracoes.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            w = xmlWriter;
            w.Flush();
            w.Close();

            xmlWriter.Flush();
            xmlWriter.Close();

            // The string comes from a StringWriter, whose encoding is UTF-16, so the XML
            // declaration names utf-16. btnSalvaConfig_Click stores the string in a SQL text
            // literal after doubling its quotes.
            string res = stringWriter.ToString();

            stringWriter.Close();
            stringWriter.Dispose();
            m.Close();
            m.Dispose();

            return res;
        }

        /// <summary>
        /// Saves the configuration in two phases. The first try block only validates and
        /// normalizes; any problem is thrown as an Exception whose message is logged and shown, and
        /// continua stays false. Only when validation reaches its end does the second block build
        /// and run the SQL commands. It then reloads the form from the saved data, and closes it if
        /// the RPS tab is missing.
        /// </summary>
        private void btnSalvaConfig_Click(object sender, EventArgs e)
        {
            bool continua = false;

            try
            {
                // Blank tax rates and limits are filled with "0,00" in the text boxes before
                // CriarXML reads them, so the stored XML never holds an empty rate.
                if (string.IsNullOrEmpty(txtISSPadrao.Text.Trim()))
                    txtISSPadrao.Text = "0,00";

                if (string.IsNullOrEmpty(txtIRRFPadrao.Text.Trim()))
                    txtIRRFPadrao.Text = "0,00";

                if (string.IsNullOrEmpty(txtPisPadrao.Text.Trim()))
                    txtPisPadrao.Text = "0,00";

                if (string.IsNullOrEmpty(txtCofinsPadrao.Text.Trim()))
                    txtCofinsPadrao.Text = "0,00";

                if (string.IsNullOrEmpty(txtCSLLPadrao.Text.Trim()))
                    txtCSLLPadrao.Text = "0,00";

                if (string.IsNullOrEmpty(txtSerie.Text.Trim()))
                    txtSerie.Text = "0";

                if (string.IsNullOrEmpty(txtReterISSApartir.Text.Trim()))
                    txtReterISSApartir.Text = "0,00";


                // At least one service/activity row is required, because invoices take their
                // service codes from this list.
                if (dtServAtividade.Rows.Count == 0)
                    throw new Exception("Inserir os códigos de serviço e as atividades que serão utilizadas!");

                // An empty value or "0" is rejected before parsing.
                if (string.IsNullOrEmpty(txtAuxContabil.Text) || txtAuxContabil.Text == "0")
                    throw new Exception("Auxiliar contábil da NFS-e inválido!");
                else
                {
                    int auxiliarInformado;
                    // The integer check comes before the value is placed into the query text below
                    // and into the empresa_parametro update.
                    if (!int.TryParse(txtAuxContabil.Text.Trim(), out auxiliarInformado))
                        throw new Exception("Auxiliar contábil da NFS-e inválido!");

                    DataTable dt2 = ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE empresa_id = " + Empresa + " and auxiliar = " + txtAuxContabil.Text.Trim()).Tables[0];
                    if (dt2.Rows.Count == 0)
                    {
                        // When the account does not exist, the text box goes back to the last
                        // valid account in Conta_Credito_vendas before the error is shown.
                        txtAuxContabil.Text = Conta_Credito_vendas.ToString();
                        throw new Exception("Conta contábil não existe!");
                    }
                    else
                    {
                        // On success, the shared fields Conta_Credito_vendas and
                        // Nome_Conta_Credito take the account from the database.
                        Conta_Credito_vendas = Convert.ToInt32(dt2.Rows[0]["auxiliar"]);
                        Nome_Conta_Credito = dt2.Rows[0]["descricao"].ToString();
                    }
                }

                // The contact e-mail is optional; it is validated only when something is typed.
                if (!string.IsNullOrEmpty(txtEmailContador.Text.Trim()))
                {
                    if (!utilitarios.ValidaEmail(txtEmailContador.Text.Trim()))
                    {
                        throw new Exception("E-mail do contador inválido!");
                    }
                }

                gridObras.EndEdit();
                // Each work row still present needs both an ART code and a work code. These two
                // fields are saved as the first parts of a '|'-joined text.
                for (int i = 0; i < dtObras.Rows.Count; i++)
                {
                    if (dtObras.Rows[i].RowState == System.Data.DataRowState.Deleted)
                        continue;

                    if (string.IsNullOrEmpty(dtObras.Rows[i]["codigo_art"].ToString().Trim()))
                        throw new Exception("Código ART não pode ficar em branco!");

                    if (string.IsNullOrEmpty(dtObras.Rows[i]["codigo_obra"].ToString().Trim()))
                        throw new Exception("Código da Obra não pode ficar em branco!");
                }

                gridServAtividade.EndEdit();

                // Error messages give the 1-based row number, so the first row is reported as
                // "Item: 1".
                for (int i = 0; i < dtServAtividade.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtServAtividade.Rows[i]["servico"].ToString()))
                        throw new Exception("Inserir o serviço! Item: " + (i + 1).ToString());

                    if (string.IsNullOrEmpty(dtServAtividade.Rows[i]["atividade"].ToString()))
                        throw new Exception("Inserir a atividade! Item: " + (i + 1).ToString());
                }

                gridCondImpostos.EndEdit();

                // Collects the ordem values of the tax rules to detect duplicates. If two rules
                // both use ordem 3, the second one fails with "Ordem da regra repetida!".
                List<int> listaOrdens = new List<int>();
                for (int i = 0; i < dtImpostos.Rows.Count; i++)
                {
                    if (dtImpostos.Rows[i].RowState != System.Data.DataRowState.Deleted)
                    {
                        // A blank order is stored as "0" so that the next check reports it as zero
                        // instead of failing in the conversion.
                        dtImpostos.Rows[i]["ordem"] = string.IsNullOrEmpty(dtImpostos.Rows[i]["ordem"].ToString()) ? "0" : dtImpostos.Rows[i]["ordem"].ToString();

                        if (Convert.ToInt32(dtImpostos.Rows[i]["ordem"]) == 0)
                            throw new Exception("O número da ordem não pode ser zero");

                        if (listaOrdens.Contains(Convert.ToInt32(dtImpostos.Rows[i]["ordem"].ToString())))
                            throw new Exception("Ordem da regra repetida!\nOrdem: " + dtImpostos.Rows[i]["ordem"].ToString());

                        string operador1 = dtImpostos.Rows[i]["operador1"].ToString();
                        string operador2 = dtImpostos.Rows[i]["operador2"].ToString();

                        decimal valor1 = Convert.ToDecimal(dtImpostos.Rows[i]["valor1"]);
                        decimal valor2 = Convert.ToDecimal(dtImpostos.Rows[i]["valor2"]);
                        decimal percentual = Convert.ToDecimal(dtImpostos.Rows[i]["percentual"]);

                        // Both operators containing "<" is rejected; for example, "<" with "<="
                        // makes the rule invalid.
                        if (operador1.Contains("<") && operador2.Contains("<"))
                            throw new Exception("Erro na fórmula! Não é possível ter dois operadores iguais!");

                        // The range must not be reversed unless the second condition is turned off
                        // with "-". With valor1 1000 and valor2 500, operador2 "<=" is rejected,
                        // while "-" is accepted.
                        if (valor2 < valor1 && operador2 != "-")
                            throw new Exception("O valor da segunda condição é menor que o valor da primeira!");

                        listaOrdens.Add(Convert.ToInt32(dtImpostos.Rows[i]["ordem"].ToString()));
                    }
                }

                continua = true;
            }
            catch (Exception ex)
            {
                SQLPadrao.relata_erros(this.Name, ex.Message, "btnSalvaConfig_Click()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                continua = false;
            }

            if (continua)
            {
                try
                {
                    List<string> Querys = new List<string>();

                    // The configuration is replaced as a whole: the existing row (numero 0,
                    // tipo_nota 14) is deleted and a new CONFIG_NFS row holding the XML is
                    // inserted. Both commands go in the same batch as the other commands.
                    Querys.Add("DELETE FROM nota_calculos WHERE empresa_id = " + Empresa + " AND numero = 0 and tipo_nota = 14");
                    // Single quotes in the XML are doubled so that the text stays inside the SQL
                    // string literal.
                    Querys.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) VALUES( " + Empresa + ", 14, 'CONFIG_NFS',true,0,0,true, '" + CriarXML().Replace("'", "''") + "')");

                    for (int i = 0; i < dtObras.Rows.Count; i++)
                    {
                        if (dtObras.Rows[i].RowState != System.Data.DataRowState.Deleted &&
                            dtObras.Rows[i].RowState != System.Data.DataRowState.Detached)
                        {
                            // A negative record_id marks a work that has not been saved yet, so it
                            // is inserted into mensagens with tipo 23. A stored row is updated by
                            // its record_id instead. In both cases descricao becomes
                            // "codigo_obra|codigo_art|descricao".
                            if (Convert.ToInt32(dtObras.Rows[i]["record_id"]) < 0)
                            {
                                Querys.Add("INSERT INTO mensagens(empresa_id,tipo, descricao) " +
                                                "VALUES(" + Mestre.Properties.Settings.Default.SettingEmpresa + ", 23, '" +
                                                dtObras.Rows[i]["codigo_obra"].ToString().Trim().Replace("'", "''") + "|" +
                                                dtObras.Rows[i]["codigo_art"].ToString().Trim().Replace("'", "''") + "|" +
                                                dtObras.Rows[i]["descricao"].ToString().Trim().Replace("'", "''") + "')");

                            } 
                            else
                            {
                                Querys.Add("UPDATE mensagens SET descricao = '" +
                                           dtObras.Rows[i]["codigo_obra"].ToString().Trim().Replace("'", "''") + "|" +
                                           dtObras.Rows[i]["codigo_art"].ToString().Trim().Replace("'", "''") + "|" +
                                           dtObras.Rows[i]["descricao"].ToString().Trim().Replace("'", "''") +
                                           "' WHERE record_id = " + dtObras.Rows[i]["record_id"]?.ToString());
                            }
                        }
                    }

                    // Item 71 of empresa_parametro stores the accounting auxiliary; it was checked
                    // as an integer and found in contas above.
                    Querys.Add("UPDATE empresa_parametro SET campo_valor = " + txtAuxContabil.Text + " WHERE item = 71 AND empresa_id = " + Empresa);



                    // All the commands are sent in a single call; a result greater than zero is
                    // treated as success.
                    long resultado = ConsultaSQL.RetornaUpdate(Querys);

                    if (resultado > 0)
                    {
                        // The form is reloaded from the database rather than from the controls, so
                        // it shows exactly what was stored. This also normalizes the grids, for
                        // example re-sorting the tax rules by ordem.
                        CarregarConfiguracoes();

                        MontaConfiguracoes();

                        MessageBox.Show("Configurações da NFS-e salvas com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The RPS tab is missing only when MontaConfiguracoes found no
                        // configuration and removed the working tabs. In that case the form closes
                        // after the first save.
                        if (!tabMae.TabPages.Contains(tabRPS))
                            Close();

                        // Sends a notification with the current date and time in dd/MM/yyyy and
                        // HH:mm:ss format. It runs after the form may already have been closed
                        // above.
                        utilitarios.EnviarEmail("Configurações de NFS-e", "Alteração feita em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss"), true);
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
        /// Replaces dtConfig with the configuration row(s) of the company, filtered by tipo_nota 14
        /// and numero 0. MontaConfiguracoes uses only the first row.
        /// </summary>
        public void CarregarConfiguracoes()
        {
            comandos_sql sqlBase = new comandos_sql();

            dtConfig = new DataTable();
            // Merging into a new empty table with MissingSchemaAction.Add copies both the
            // descricao column and its rows.
            dtConfig.Merge(sqlBase.RetornaDataSet("SELECT descricao FROM nota_calculos WHERE tipo_nota = 14 AND numero = 0 AND empresa_id = " + Empresa + " order by numero").Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// Parses the stored XML with DataSet.ReadXml, which infers tables from the element layout,
        /// and copies each setting into its control. The calls to VerificaCampo pass the table, the
        /// field and the default for that setting. Everything after parsing runs inside one try
        /// with an empty catch. Any exception there stops the remaining assignments and leaves the
        /// rest of the form as it was, although carregaART still runs afterwards.
        /// </summary>
        public void MontaConfiguracoes()
        {
            if (dtConfig.Rows.Count > 0)
            {
                DataSet configuracoes = new DataSet();

                XmlTextReader xmlReader = new XmlTextReader(new StringReader(dtConfig.Rows[0]["descricao"].ToString().Trim()));
                // Prohibiting DTDs and leaving XmlResolver null stops the reader from processing
                // document type declarations and from resolving external resources while it reads
                // the stored text.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                xmlReader.XmlResolver = null;
                // ReadXml runs before the try block, so malformed XML propagates to the caller
                // instead of being ignored.
                configuracoes.ReadXml(xmlReader);

                try
                {
                    txtSeriePadrao.Text = VerificaCampo(configuracoes, "parametros", "serie", "0");
                    txtSerie.Text = VerificaCampo(configuracoes, "parametros", "serie", "0");

                    cbTribPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "tributacao", "0"));
                    cbOperacaoPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "operacao", "0"));
                    cbIncentivadorPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "incentivador", "0"));
                    cbTipoPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "tipo", "0"));
                    cbServPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "servico", "0"));
                    // Reverses the plus-one applied in CriarXML; with the default "0" the result
                    // is -1, meaning no selection.
                    cbIssRetPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "issRetido", "0")) - 1;
                    cbOpcSimplesPadrao.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "opcaoSimples", "0"));
                    txtCodServicoPadrao.Tag = VerificaCampo(configuracoes, "parametros", "id_servico", "0");
                    txtCodServicoPadrao.Text = VerificaCampo(configuracoes, "parametros", "codServico", "");
                    txtDescServPadrao.Text = VerificaCampo(configuracoes, "parametros", "DescServico", "");
                    nbs_padrao = VerificaCampo(configuracoes, "parametros", "nbs", "");
                    txtISSPadrao.Text = VerificaCampo(configuracoes, "parametros", "ISS", "");
                    txtIRRFPadrao.Text = VerificaCampo(configuracoes, "parametros", "IRRF", "");
                    txtInssPadrao.Text = VerificaCampo(configuracoes, "parametros", "INSS", "");
                    txtPisPadrao.Text = VerificaCampo(configuracoes, "parametros", "PIS", "");
                    txtCofinsPadrao.Text = VerificaCampo(configuracoes, "parametros", "COFINS", "");
                    txtCSLLPadrao.Text = VerificaCampo(configuracoes, "parametros", "CSLL", "");
                    cbExigINSS.SelectedIndex = Convert.ToInt32(VerificaCampo(configuracoes, "parametros", "exigibilidadeISS", "0"));
                    ckDestacarIss.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "DestacaISS", "false"));
                    ckNaoGerarFinanceiroPadrao.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "NaoGerarFinanceiro", "false"));
                    ckImprimeDescValor.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "ImprimeValorProduto", "false"));
                    ckDiscUnidQtd.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "ImprimeUnidadeQuantidade", "false"));
                    ckFinanceiroEspecifico.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "financeiro_especifico", "false"));
                    // Unlike most boolean settings, this one defaults to "true" when the field is
                    // absent.
                    ckNaoPedido.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "NaoGerarPedido", "true"));
                    txtReterISSApartir.Text = VerificaCampo(configuracoes, "parametros", "reterIssValor", "0,00");
                    txtTexoPadraoServicos.Text = VerificaCampo(configuracoes, "parametros", "textoPadrao", "");
                    ckNaoEmviaEmailPref.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "nao_envia_email", "false"));
                    ckRemontarFinanceiro.Checked =
                            Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "remontaFinanceiro", "false"));

                    ckTLS.Checked =
                            Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "tls", "false"));

                    modo_transmissao_pweb = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "modotransmissao", "false"));

                    // Settings read inside their own try blocks cannot stop the rest of the load
                    // if they fail to convert.
                    try
                    {
                        ckEnviaArqTxt.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "enviaArqTxt", "false"));
                        if (ckEnviaArqTxt.Checked)
                        {
                            // The XML tab is renamed to show whether a text file or XML is sent.
                            tabXML.Text = "Arquivo";
                        }
                        else
                        {
                            tabXML.Text = "XML";
                        }
                    }
                    catch
                    {
                        ckEnviaArqTxt.Checked = false;
                    }

                    try
                    {
                        txtLoginSistema.Text = VerificaCampo(configuracoes, "parametros", "loginSistema", "");
                    }
                    catch
                    {
                    }

                    try
                    {
                        ckImpostoAproximado.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "ImpostoAproximado", "true"));
                    }
                    catch
                    {
                    }

                    try
                    {
                        ckCidadePrestacao.Checked = Convert.ToBoolean(VerificaCampo(configuracoes, "parametros", "CidadePrestacao", "false"));
                    }
                    catch
                    {
                    }

                    try
                    {
                        txtEmailContador.Text = VerificaCampo(configuracoes, "parametros", "EmailContador", "");
                    }
                    catch { }

                    // Cleared first, so that reloading after a save does not duplicate rows.
                    dtServAtividade.Rows.Clear();

                    string servAtividade = VerificaCampo(configuracoes, "parametros", "ServicoAtividade", "");
                    if (!string.IsNullOrEmpty(servAtividade))
                    {
                        string[] servAtividades = servAtividade.Split('|');

                        foreach (string s in servAtividades)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                string[] spl = s.Split('#');
                                DataRow drServAtiv = dtServAtividade.NewRow();

                                // Only the text before the first hyphen of the stored "codigo -
                                // descricao" is used to find the service in dtCodigosServicos, and
                                // the displayed text is rebuilt from that lookup. If no code
                                // matches, servs[0] throws and the outer catch ends the load.
                                string[] codigoServ = spl[0].Split('-');

                                DataRow[] servs = dtCodigosServicos.Select("codigo = '" + codigoServ[0] + "'");
                                drServAtiv["servico"] = servs[0]["codigo"]?.ToString() + " - " + servs[0]["descricao"]?.ToString();

                                drServAtiv["atividade"] = spl[1];
                                drServAtiv["valor_imposto"] = spl[2];

                                // Entries with only three fields get -1 for the municipal value.
                                if (spl.Length > 3)
                                    drServAtiv["valor_municipal"] = spl[3];
                                else
                                    drServAtiv["valor_municipal"] = -1;

                                dtServAtividade.Rows.Add(drServAtiv);
                            }
                        }
                    }

                    DataTable dtCondImpostos = new DataTable();
                    // Clone copies only the schema. The rules are collected in this copy so they
                    // can be sorted through its view before they go into dtImpostos.
                    dtCondImpostos = dtImpostos.Clone();
                    DataView dvDados = dtCondImpostos.DefaultView;


                    dtImpostos.Rows.Clear();

                    // ReadXml infers a table named condicao, with text column condicao_Text, for
                    // repeated condicao elements. The next block covers the other layout, where
                    // condicao is read as a column of the container table. The same field parsing
                    // is applied in both cases.
                    if (configuracoes.Tables.Contains("condicao"))
                    {
                        for (int i = 0; i < configuracoes.Tables["condicao"].Rows.Count; i++)
                        {
                            string[] cond = configuracoes.Tables["condicao"].Rows[i]["condicao_Text"].ToString().Split('#');
                            DataRow dr = dtCondImpostos.NewRow();
                            
                            dr["imposto"] = cond[0];
                            dr["operador1"] = cond[1];
                            dr["valor1"] = string.IsNullOrEmpty(cond[2]) ? "0,00" : cond[2];
                            dr["operador2"] = cond[3];
                            dr["valor2"] = string.IsNullOrEmpty(cond[4]) ? "0,00" : cond[4];
                            dr["percentual"] = cond[5];

                            // Empty or "0" service and person-type filters are shown as "-".
                            if (string.IsNullOrEmpty(cond[6]) || cond[6] == "0")
                                dr["cod_servico"] = "-";
                            else
                                dr["cod_servico"] = cond[6];

                            if (string.IsNullOrEmpty(cond[7]) || cond[7] == "0")
                                dr["tipo_pessoa"] = "-";
                            else
                                dr["tipo_pessoa"] = cond[7];

                            dr["ordem"] = cond[8];

                            // Entries without a tenth field make cond[9] throw
                            // IndexOutOfRangeException, and tipo_empresa becomes "-".
                            try
                            {
                                dr["tipo_empresa"] = cond[9];
                            }
                            catch { dr["tipo_empresa"] = "-"; }

                            dtCondImpostos.Rows.Add(dr);
                        }
                    }


                    if (configuracoes.Tables.Contains("condicoesImpostos"))
                    {
                        for (int i = 0; i < configuracoes.Tables["condicoesImpostos"].Rows.Count; i++)
                        {
                            if (configuracoes.Tables["condicoesImpostos"].Columns.Contains("condicao"))
                            {
                                string[] cond = configuracoes.Tables["condicoesImpostos"].Rows[i]["condicao"].ToString().Split('#');
                                DataRow dr = dtCondImpostos.NewRow();
                                
                                dr["imposto"] = cond[0];
                                dr["operador1"] = cond[1];
                                dr["valor1"] = string.IsNullOrEmpty(cond[2]) ? "0,00" : cond[2];
                                dr["operador2"] = cond[3];
                                dr["valor2"] = string.IsNullOrEmpty(cond[4]) ? "0,00" : cond[4];
                                dr["percentual"] = cond[5];

                                if (string.IsNullOrEmpty(cond[6]) || cond[6] == "0")
                                    dr["cod_servico"] = "-";
                                else
                                    dr["cod_servico"] = cond[6];

                                if (string.IsNullOrEmpty(cond[7]) || cond[7] == "0")
                                    dr["tipo_pessoa"] = "-";
                                else
                                    dr["tipo_pessoa"] = cond[7];

                                dr["ordem"] = cond[8];

                                try
                                {
                                    dr["tipo_empresa"] = cond[9];
                                }
                                catch { dr["tipo_empresa"] = "-"; }

                                dtCondImpostos.Rows.Add(dr);
                            }
                        }
                    }

                    // The rows are ordered by the ordem column of the cloned schema, and ToTable
                    // copies them in that order into dtImpostos.
                    dvDados.Sort = "ordem";


                    dtImpostos.Merge(dvDados.ToTable(), true, MissingSchemaAction.Add);

                    dtEspProduto.Rows.Clear();

                    // Like the tax rules, specific services can come from two inferred layouts: a
                    // prodEsp column on ServicosEspecificos, or a separate prodEsp table with a
                    // prodEsp_Text column.
                    if (configuracoes.Tables.Contains("ServicosEspecificos"))
                    {
                        for (int i = 0; i < configuracoes.Tables["ServicosEspecificos"].Rows.Count; i++)
                        {
                            if (configuracoes.Tables["ServicosEspecificos"].Columns.Contains("prodEsp"))
                            {
                                string[] cond = configuracoes.Tables["ServicosEspecificos"].Rows[i]["prodEsp"].ToString().Split('#');
                                DataRow dr = dtEspProduto.NewRow();

                                dr["codigo"] = cond[0];
                                dr["produto"] = cond[1];
                                dr["operador"] = cond[2];
                                dr["imposto"] = cond[3];
                                dtEspProduto.Rows.Add(dr);
                            }
                        }
                    }

                    if (configuracoes.Tables.Contains("prodEsp"))
                    {
                        for (int i = 0; i < configuracoes.Tables["prodEsp"].Rows.Count; i++)
                        {
                            string[] cond = configuracoes.Tables["prodEsp"].Rows[i]["prodEsp_Text"].ToString().Split('#');
                            DataRow dr = dtEspProduto.NewRow();

                            dr["codigo"] = cond[0];
                            dr["produto"] = cond[1];
                            dr["operador"] = cond[2];
                            dr["imposto"] = cond[3];
                            dtEspProduto.Rows.Add(dr);
                        }
                    }

                }
                catch(Exception)
                {
                }

                // Runs when a configuration exists, even if the loading above stopped early in its
                // catch.
                carregaART();

            }
            else // se não existe configurações coloca a aba de configurações antes de carregar o formulário
            {
                // Only the configuration tab stays open. btnSalvaConfig_Click later uses the
                // absence of tabRPS to close the form after the first save.
                tabMae.SelectedTab = tabConfig;
                tabMae.TabPages.Remove(tabRPS);
                tabMae.TabPages.Remove(tabMonitoracao);
                tabMae.TabPages.Remove(tabXML);
                tabMae.TabPages.Remove(tabDanfe);
                tabMae.Refresh();
            }


            try
            {
                // Removes the nota_servico\config folder and the timestamped files that CriarXML
                // creates there. A missing folder, or any other deletion error, is ignored.
                Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico", "config"), true);// excluir a pasta config
            }
            catch { }
        }

        #endregion
    }
}
