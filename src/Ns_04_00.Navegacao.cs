/*
 * Loads the RPS record, its service lines, and the service taker's (tomador) data from the
 * database into the form's tables and labels. It also lets the user step through order, RPS and
 * NFS-e numbers with arrow images, and builds a Crystal Reports preview of the note. Number fields
 * are passed through NumeroConsulta before being placed in a query. The arrow handler writes the
 * next or previous number into a search box and then calls the key handler, which calls
 * CarregarRPS. MontaPreDanfe needs drTomador and the first dtEmitente row to be filled in
 * beforehand.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using MessagingToolkit.QRCode.Codec;
using Mestre;
using Mestre.classes;
using Meus_Controles;
using Newtonsoft.Json;
using Npgsql;
using padrao;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
namespace nota;
public partial class Ns_04_00 : Form
{
    /// <summary>
    /// Parses with the current culture and formats with group separators and two decimals. For
    /// example, under pt-BR "1234,5" becomes "1.234,50". Empty or non-numeric text throws a
    /// FormatException.
    /// </summary>
    public string ConverteDouble(string valor)
    {
        return Convert.ToDouble(valor).ToString("n2");
    }

    /// <summary>
    /// Any text that does not parse as a long, including empty text, becomes "0". The query then
    /// finds no row instead of getting a malformed number.
    /// </summary>
    private static string NumeroConsulta(string texto)
    {
        return long.TryParse(texto, out long numero) ? numero.ToString() : "0";
    }

    /// <summary>
    /// Does nothing when possui_nota is false, so dtRPS keeps its previous rows. Otherwise the rows
    /// are cleared and the query result is merged in, and MissingSchemaAction.Add adds any columns
    /// the table does not yet have.
    /// </summary>
    private void CarregarNFSeRPS()
    {
        if (possui_nota)
        {
            comandos_sql comandos_sql = new comandos_sql();
            dtRPS.Rows.Clear();
            dtRPS.Merge(comandos_sql.RetornaDataSet(" SELECT * FROM nota WHERE empresa_id = " + Empresa.ToString() + " and uso = 12 and nota = " + NumeroConsulta(txtRPS.Text.Trim()) + " AND modelo_nota = 12").Tables[0], preserveChanges: true, MissingSchemaAction.Add);
        }
    }

    /// <summary>
    /// Turns all eight editing panels on or off together.
    /// </summary>
    public void HabilitarPaineis(bool habilitar)
    {
        pnEmitente.Enabled = habilitar;
        pnDadosTomador.Enabled = habilitar;
        pnDadosGerais.Enabled = habilitar;
        pnTopoFinanceiro.Enabled = habilitar;
        pnTopoServicos.Enabled = habilitar;
        pnServicos.Enabled = habilitar;
        pnTotalizadores.Enabled = habilitar;
        pnFinanceiro.Enabled = habilitar;
    }

    /// <summary>
    /// Checks the main window's MDI children by form Name and returns on the first match. For
    /// "Ge_23_23" it also stores that open instance in ge_23_00, so the caller can reuse it instead
    /// of opening another.
    /// </summary>
    public bool Verifica_Aberto(string nome_form)
    {
        for (int i = 0; i < Ge_00_00.mestre.MdiChildren.GetLength(0); i++)
        {
            if (Ge_00_00.mestre.MdiChildren[i].Name.ToString() == nome_form)
            {
                if (nome_form == "Ge_23_23")
                {
                    ge_23_00 = (financeiro.Ge_23_23)Ge_00_00.mestre.MdiChildren[i];
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Joins nota_item to estoque on company and product code. The item's dados_issqn and
    /// codigo_servico are returned as operador and cod_serv_municipal. The aliases match
    /// CarregarServicosPedido, so dtServicos keeps one column layout whichever source fills it.
    /// </summary>
    public void CarregarServicosNota()
    {
        comandos_sql comandos_sql = new comandos_sql();
        dtServicos.Rows.Clear();
        dtServicos.Merge(comandos_sql.RetornaDataSet("SELECT ni.record_id, ni.codigo as codigo_servico, ni.produto, ni.unitario as valor, ni.estoque_id, ni.quantidade, ni.unidade, ni.unidade_nro, ni.dados_issqn as operador, e.nbs, e.tipo as tipo_produto, ni.codigo_servico as cod_serv_municipal  FROM nota_item ni, estoque e WHERE ni.empresa_id = e.empresa_id AND ni.codigo = e.codigo  AND ni.empresa_id = " + Empresa.ToString() + " and ni.nota = " + NumeroConsulta(txtRPS.Text.Trim()) + " and ni.uso = 12 ORDER by ni.item").Tables[0], preserveChanges: true, MissingSchemaAction.Add);
    }

    /// <summary>
    /// Unlike the note version, this joins on estoque_id = estoque.record_id. operador is always
    /// '+', and cod_serv_municipal comes from the stock record rather than from the item.
    /// </summary>
    public void CarregarServicosPedido()
    {
        comandos_sql comandos_sql = new comandos_sql();
        dtServicos.Rows.Clear();
        dtServicos.Merge(comandos_sql.RetornaDataSet("SELECT pi.record_id, pi.codigo as codigo_servico,produto, pi.unitario as valor, pi.estoque_id, pi.quantidade, pi.unidade,pi.unidade_nro, '+' AS operador, e.nbs, e.tipo as tipo_produto, e.codigo_servico as cod_serv_municipal   FROM pedido_item  pi, estoque e  WHERE  pi.estoque_id = e.record_id AND pi.empresa_id = " + Empresa.ToString() + " and pi.pedido = " + NumeroConsulta(txtPesqPedido.Text.Trim()) + " and pi.uso = 1 ORDER BY pi.item").Tables[0], preserveChanges: true, MissingSchemaAction.Add);
    }

    /// <summary>
    /// When the lookup returns no row, nothing is changed, and drTomador and the labels keep the
    /// previous taker.
    /// </summary>
    public void CarregarDadosTomador()
    {
        DataTable dataTable = SQLPadrao.CarregaDiversos(" AND d.record_id = " + tomador_id, new System.Collections.Generic.List<string> { "1" });
        if (dataTable.Rows.Count > 0)
        {
            DataRow linha = dataTable.Rows[0];
            drTomador = linha;
            tomador_id = Convert.ToInt32(linha["record_id"].ToString());
            lblCNPJTomador.Tag = linha["record_id"].ToString();
            lblCNPJTomador.Text = utilitarios.RetornaMascaraCPFCNPJ(linha["cgc_cic"].ToString());
            lblIMTomador.Text = linha["inscricao_municipal"].ToString();
            inscricao_estadual = linha["inscricao_estadual"].ToString();
            // Name and address fields have accents and special characters stripped. State and
            // complement are copied as they are.
            lblNomeTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(linha["nome"].ToString()));
            lblCEPTomador.Text = utilitarios.RetornaMascaraCep(linha["cep"].ToString());
            lblEnderecoTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(linha["endereco"].ToString()));
            lblNroTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(linha["numero_imovel"].ToString()));
            lblBairroTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(linha["bairro"].ToString()));
            lblCidadeTomador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(linha["cidade"].ToString()));
            lblUFTomador.Text = linha["estado"].ToString();
            lblComplementoTomador.Text = linha["complemento"].ToString();
            cbUFPrestacao.Text = linha["estado"].ToString();
            lblTipoRegime.Text = VerificaRegime(linha["tipo_empresa"].ToString());
            // An empty or null plano_pagamento (customer not linked to this company) leaves the
            // customer without a payment plan (0).
            string plano_pagamento = linha["plano_pagamento"].ToString();
            // For example, "3" gives plan 3, while "" or "  " gives 0.
            plano_pagto_cliente = string.IsNullOrWhiteSpace(plano_pagamento) ? 0 : Convert.ToInt32(plano_pagamento);
            string cidade = linha["cidade"].ToString();
            // If the taker's city is not in the list, the list is replaced by that single city, so
            // the combo can still show it.
            if (cbCidadePrestacao.Items.Contains(cidade))
            {
                cbCidadePrestacao.Text = cidade;
            }
            else
            {
                cbCidadePrestacao.Items.Clear();
                cbCidadePrestacao.Items.Add(cidade);
                cbCidadePrestacao.Text = cidade;
            }
        }
    }

    /// <summary>
    /// Only Return and Tab trigger a load. The sender must be a TextBox_global, and its name
    /// selects the CarregarRPS mode: 0 for an order, 1 for an RPS, 2 for an NFS-e. Any other name
    /// is ignored.
    /// </summary>
    public void txtPesqPedido_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
        {
            return;
        }
        switch (((TextBox_global)sender).Name)
        {
        case "txtPesqPedido":
            CarregarRPS(0);
            break;
        case "txtPesqRPS":
            CarregarRPS(1);
            break;
        case "txtPesqNFs":
            CarregarRPS(2);
            break;
        }
    }

    /// <summary>
    /// Shared click handler for the six arrow images. The current number is read from the first
    /// dtPedido row (pedido, nota or numero). It is then written, plus or minus one, into the
    /// matching search box, and the key handler is called as if Return had been pressed. Any
    /// exception, such as a DBNull or non-int column failing the cast, is swallowed by the outer
    /// catch.
    /// </summary>
    private void picPedAnt_Click(object sender, EventArgs e)
    {
        try
        {
            int num = 0;
            int num2 = 0;
            if (dtPedido.Rows.Count <= 0)
            {
                return;
            }
            switch (((PictureBox)sender).Name)
            {
            case "picPedAnt":
                num = (int)dtPedido.Rows[0]["pedido"];
                // For example, order 5 moves to 4, while order 1 disables the "previous" arrow
                // instead of searching for 0.
                if (num > 1)
                {
                    txtPesqPedido.Text = ((int)dtPedido.Rows[0]["pedido"] - 1).ToString();
                    txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                }
                else
                {
                    picPedAnt.Enabled = false;
                }
                break;
            case "picPedProx":
                {
                    if (dtPedido.Rows.Count <= 0)
                    {
                        break;
                    }
                    num2 = (int)dtPedido.Rows[0]["pedido"];
                    // If the reload of the next number throws, the current number is put back and
                    // reloaded, so the box does not keep a number that failed.
                    try
                    {
                        num = (int)dtPedido.Rows[0]["pedido"] + 1;
                        txtPesqPedido.Text = ((int)dtPedido.Rows[0]["pedido"] + 1).ToString();
                        txtPesqPedido.Text = num.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    catch
                    {
                        num = num2;
                        txtPesqPedido.Text = num2.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    break;
                }
            case "picRPSAnt":
                num = (int)dtPedido.Rows[0]["nota"];
                if (num > 1)
                {
                    txtPesqRPS.Text = ((int)dtPedido.Rows[0]["nota"] - 1).ToString();
                    txtPesqPedido_PreviewKeyDown(txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                }
                else
                {
                    picRPSAnt.Enabled = false;
                }
                break;
            case "picRPSProx":
                {
                    if (dtPedido.Rows.Count <= 0)
                    {
                        break;
                    }
                    num2 = (int)dtPedido.Rows[0]["nota"];
                    try
                    {
                        num = (int)dtPedido.Rows[0]["nota"] + 1;
                        txtPesqRPS.Text = ((int)dtPedido.Rows[0]["nota"] + 1).ToString();
                        txtPesqRPS.Text = num.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    catch
                    {
                        num = num2;
                        txtPesqRPS.Text = num2.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    break;
                }
            case "picNFSeAnt":
                num = (int)dtPedido.Rows[0]["numero"];
                if (num > 1)
                {
                    txtPesqNFs.Text = ((int)dtPedido.Rows[0]["numero"] - 1).ToString();
                    txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                }
                else
                {
                    picNFSeAnt.Enabled = false;
                }
                break;
            case "picNFSeProx":
                {
                    if (dtPedido.Rows.Count <= 0)
                    {
                        break;
                    }
                    num2 = (int)dtPedido.Rows[0]["numero"];
                    try
                    {
                        num = (int)dtPedido.Rows[0]["numero"] + 1;
                        txtPesqNFs.Text = ((int)dtPedido.Rows[0]["numero"] + 1).ToString();
                        txtPesqNFs.Text = num.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    catch
                    {
                        num = num2;
                        txtPesqNFs.Text = num2.ToString();
                        txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    break;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Fills the Ns_01_30 report's parameters from the form and sets it as the preview's source.
    /// Failures are logged through relata_erros and shown in a message box. This includes the
    /// missing-taker check, which deliberately throws after switching to tabRPS.
    /// </summary>
    public void MontaPreDanfe()
    {
        try
        {
            if (drTomador == null)
            {
                tabMae.SelectedTab = tabRPS;
                throw new Exception("Selecione o Tomador!");
            }
            Ns_01_30 ns_01_ = new Ns_01_30();
            ReportDocument relatorio = (ReportDocument)ns_01_;
            // Parametro applies a value to a named report parameter. ValorOuZero turns blank or
            // whitespace-only text into "0", so numeric parameters never receive an empty value.
            void Parametro(string nome, object valor) => relatorio.DataDefinition.ParameterFields[nome].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(valor));
            string ValorOuZero(string texto) => string.IsNullOrEmpty(texto.Trim()) ? "0" : texto.Trim();

            // The report's "nota" table is bound to dtRPS, so CarregarNFSeRPS must have run for
            // the preview to show RPS data.
            relatorio.Database.Tables["nota"].SetDataSource(dtRPS);
            crPre.ShowPrintButton = false;
            crPre.ShowExportButton = false;
            Parametro("rps", txtRPS.Text.Trim());
            Parametro("nota", "0");
            Parametro("data", dtEmissao.Value.ToString("dd/MM/yyyy"));
            Parametro("verificacao", "");
            Parametro("cnpj_prestador", Mestre.Properties.Settings.Default.SettingCnpj);
            Parametro("nome_prestador", Ge_00_00.mestre.nome_empresa);
            // An empty dtEmitente throws here, and the error is reported by the catch below.
            DataRow emitente = dtEmitente.Rows[0];
            Parametro("im__prestador", emitente["inscricao_municipal"].ToString());
            Parametro("endereco_prestador", emitente["endereco"].ToString());
            Parametro("municipio_prestador", emitente["cidade"].ToString() + " - " + emitente["estado"].ToString());
            Parametro("telefone_prestador", emitente["fone"].ToString());
            Parametro("cnpj_tomador", drTomador["cgc_cic"].ToString());
            Parametro("nome_tomador", drTomador["nome"].ToString());
            Parametro("im_tomador", drTomador["inscricao_municipal"].ToString());
            Parametro("endereco_tomador", drTomador["endereco"].ToString());
            Parametro("telefone_tomador", drTomador["fone"].ToString());
            Parametro("municipio_tomador", drTomador["cidade"].ToString() + " - " + drTomador["estado"].ToString());
            string codigoServico = cbCodServico.Text;
            // The code is split at its first '-'. For example, "1.05 - Licenciamento" with
            // activity "123" becomes "1.05/123-Licenciamento". Text without a '-' makes Substring
            // throw, and the error is reported.
            Parametro("codigo_servico", codigoServico.Substring(0, codigoServico.IndexOf('-')).Trim() + "/" + cbAtividade.Text + "-" + codigoServico.Substring(codigoServico.IndexOf('-') + 1).Trim());
            Parametro("competencia", dtEmissao.Value.ToString("MM/yy"));
            Parametro("descricao", txtDiscServico.Text.Trim() + "\n" + txtMsgImposto.Text.Trim());
            Parametro("pis", ValorOuZero(txtValorPIS.Text));
            Parametro("cofins", ValorOuZero(txtValorCofins.Text));
            Parametro("ir", ValorOuZero(txtValorIRRF.Text));
            Parametro("inss", ValorOuZero(txtValorINSS.Text));
            Parametro("iss", ValorOuZero(txtValorISS.Text));
            Parametro("valor_deducao", ValorOuZero(txtDeducao.Text));
            Parametro("desc_incondicionados", ValorOuZero(txtDescIncondicionado.Text));
            Parametro("desc_condicionados", ValorOuZero(txtDescCondicionado.Text));
            // The first ISS-withheld option (index 0) marks "Sim"; every other index marks "Não".
            Parametro("iss_reter", (cbISSRetido.SelectedIndex == 0) ? "(X) Sim ( )Não" : "( ) Sim (X)Não");
            Parametro("simples", cbOpcaoSimples.Text);
            Parametro("csll", ValorOuZero(txtValorCSLL.Text));
            Parametro("valor_nota", ValorOuZero(txtTotalServico.Text));
            Parametro("val_liquido", ValorOuZero(txtValorLiquido.Text));
            Parametro("base_calculo", ValorOuZero(txtBaseCalculo.Text));
            Parametro("aliquota_iss", ValorOuZero(txtAliquotaISS.Text));
            Parametro("outras_retencoes", ValorOuZero(txtOutrasRetencoes.Text));
            Parametro("codigo_obra", txtCodigoObra.Text.Trim());
            Parametro("codigo_art", txtCodigoArt.Text.Trim());
            Parametro("cidade_prestacao", cbCidadePrestacao.Text + "-" + cbUFPrestacao.Text);
            Parametro("email_prestador", emitente["email"].ToString());
            Parametro("email_tomador", drTomador["email"].ToString());
            Parametro("iss_retido", txtValorISSRetido.Text);
            Parametro("incentivador", cbIncentivador.Text);
            Parametro("regime_tributacao", cbOpcaoSimples.Text);
            Parametro("natureza_operacao", cbOperacao.Text);
            // The only parameter that is number-formatted. A blank total throws in ConverteDouble,
            // which stops the preview before ReportSource is set.
            Parametro("total_servico", ConverteDouble(txtTotalServico.Text));
            crPre.ReportSource = ns_01_;
        }
        catch (Exception ex)
        {
            SQLPadrao.relata_erros(Name, ex.Message, "MontaPreDanfe()", ex.StackTrace);
            MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
