/*
 * Event handlers for a service-invoice (NFS-e) form. They cover its toolbar, tabs, combos and
 * grids, plus helpers that build the DPS identifier and look up a postal code. Substitution
 * reloads a stored note's items and tomador into a fresh draft. The UF and city combos resolve the
 * municipality code into codigo_municipio_servico_prestado, using the shared dtCidade cache. Grid
 * rows not yet saved carry negative record_id values, and removal treats positive ids as stored.
 * Most handlers skip their work while limpando_dados is set, and many end by calling
 * ChamandoValidacao_Validating so validation reruns after each change.
 */
using Meus_Controles;
using padrao;
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using financeiro2;
using Mestre.classes;
using Newtonsoft.Json;
using System.Net.Http;
using MessagingToolkit.QRCode.Codec;
using System.Drawing;
using System.Text;
using System.IO;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// Builds a new draft that replaces the note in dtRPS. It copies that note's items and
        /// tomador, selects the matching service code, sets type index 1 and fills the substitution
        /// key from the nota table. If that lookup finds nothing, the draft is reset and the method
        /// stops.
        /// </summary>
        private void tbrSubstituir_Click(object sender, EventArgs e)
        {
            // The note number and tomador are read before Novo() runs, and tomador_id is written
            // back only after the items are loaded.
            int nota_select = Convert.ToInt32(dtRPS.Rows[0]["nota"]);

            int tomador_selecionado = tomador_id;

            Novo();

            dtServicos.Rows.Clear();
            // The join keeps only items whose codigo also exists in estoque for the same company.
            // MissingSchemaAction.Add lets columns such as cod_serv_municipal be added to
            // dtServicos if it lacks them.
            dtServicos.Merge(ConsultaSQL.RetornaDataSet(@"SELECT ni.record_id, ni.codigo as codigo_servico, ni.produto, ni.unitario as valor, ni.estoque_id, ni.quantidade,  ni.unidade, ni.unidade_nro, ni.dados_issqn as operador, e.nbs, e.tipo as tipo_produto, ni.codigo_servico as cod_serv_municipal " +
                $"  FROM nota_item ni, estoque e WHERE ni.empresa_id = e.empresa_id AND ni.codigo = e.codigo" +
                $"   AND ni.empresa_id = {Empresa} AND ni.nota = {nota_select} AND ni.uso = {uso_nfse_nacional}").Tables[0], true, MissingSchemaAction.Add);
            
            // Combo items are split on '-' and the first part is compared, trimmed, to the first
            // item's cod_serv_municipal. For example, "1401 - x" gives "1401". This reads Rows[0],
            // so at least one item row must have been loaded.
            for (int i = 0; i < cbCodServico.Items.Count; i++)
            {
                var codigo_servico = cbCodServico.Items[i].ToString().Split('-');

                if (codigo_servico[0].Trim() == dtServicos.Rows[0]["cod_serv_municipal"].ToString().Trim())
                {
                    cbCodServico.SelectedIndex = i;

                    break;
                }
            }

            // Rows are renumbered as unsaved (row 0 gets -1, row 1 gets -2), the same negative-id
            // rule the obras grid uses. An empty operador becomes "+".
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    dtServicos.Rows[i]["record_id"] = ((i + 1) * -1);

                    if (string.IsNullOrEmpty(dtServicos.Rows[i]["operador"].ToString()))
                    {
                        dtServicos.Rows[i]["operador"] = "+";
                    }
                }
            }

            GeraDiscriminacao();

            tomador_id = tomador_selecionado;

            CarregarDadosTomador();

            cbTipoNFSe.SelectedIndex = 1;

            // Only the first matching row's nfe_chave_acesso is used as the key of the note being
            // replaced.
            DataTable dtNota = ConsultaSQL.RetornaDataSet($@"SELECT nota, nfe_chave_acesso 
                 FROM nota 
                 WHERE empresa_id = { Empresa } AND uso = 39 AND modelo_nota = 39 
                 AND nota = {nota_select}").Tables[0];

            if (dtNota.Rows.Count > 0)
            {
                txtChavesubst.Text = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
            }
            else
            {
                MessageBox.Show("DPS não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // A second Novo() discards the items and tomador already loaded, so the user is
                // left with an empty draft.
                Novo();
                return;
            }

            GeraDiscriminacao();

            // The handler is called with a placeholder sender and fresh CancelEventArgs, and its
            // Cancel flag is not read afterwards.
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void gridCondImpostos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void tabMae_Selected(object sender, TabControlEventArgs e)
        {
            // Any exception is swallowed, for example when the sender is not a FlatTabControl or
            // the page index is out of range.
            try
            {
                ((FlatTabControl)sender).TabPages[e.TabPageIndex].BackColor = System.Drawing.Color.White;
            }
            catch { }
        }

        private void tabMae_Deselected(object sender, TabControlEventArgs e)
        {
            // Mirror of tabMae_Selected: the page being left is painted Gainsboro instead of
            // white.
            try
            {
                ((FlatTabControl)sender).TabPages[e.TabPageIndex].BackColor = System.Drawing.Color.Gainsboro;
            }
            catch { }
        }

        private void tbrImportar_Click(object sender, EventArgs e)
        {
            // The import dialog is shown modally; nothing is read back from it here.
            Ns_06_50 ns_06_50 = new Ns_06_50();

            ns_06_50.ShowDialog();
        }

        /// <summary>
        /// Each click reloads the city list for the current UF, so the list follows UF changes
        /// without a separate load step.
        /// </summary>
        private void cbCidadePrestacao_Click(object sender, EventArgs e)
        {
            if (!limpando_dados)
            {
                if (!string.IsNullOrEmpty(cbUFPrestacao.Text))
                {
                    var cidade = cbCidadePrestacao.Text;
                    cbCidadePrestacao.Items.Clear();

                    dtCidade.Rows.Clear();
                    // Single quotes are doubled before the UF is placed in the SQL literal, and
                    // results are ordered by nome_cidade.
                    dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);

                    for (int i = 0; i < dtCidade.Rows.Count; i++)
                    {
                        cbCidadePrestacao.Items.Add(dtCidade.Rows[i]["nome_cidade"].ToString());
                    }

                    // The text typed before the reload is put back; any failure to do so is
                    // ignored.
                    try { cbCidadePrestacao.Text = cidade; } catch { }
                }
                else
                    MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Resolves the municipality code for the chosen city. It searches the cached dtCidade
        /// first and falls back to a database query. A city found with an empty code sets the field
        /// to "", and a city not found is reported through InserirErro on tabRPS. If the cache is
        /// empty, nothing changes.
        /// </summary>
        private void cbCidadePrestacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!limpando_dados)
            {
                try
                {
                    if (dtCidade.Rows.Count > 0)
                    {
                        // The uf column is available because the list query selects every column
                        // from both cidades and estados.
                        var retorno = dtCidade.Select("nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "' and uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "'");
                        if (retorno.Length > 0)
                            codigo_municipio_servico_prestado = retorno[0]["codigo_municipio"].ToString();
                        else
                        {
                            // This local table hides the dtCidade field, so the fallback query
                            // leaves the cached city list untouched.
                            DataTable dtCidade = new DataTable();
                            dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") +
                                "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                            if (dtCidade.Rows.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(dtCidade.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_servico_prestado = dtCidade.Rows[0]["codigo_municipio"].ToString().Trim();
                                else
                                    codigo_municipio_servico_prestado = "";
                            }
                            else
                                InserirErro("Cidade não encontrada: " + cbCidadePrestacao.Text, cbCidadePrestacao, tabRPS, null, null);
                        }
                    }
                }
                catch { }
            }
        }

        private void cbOperacao_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the operation only triggers revalidation, and not while the form is being
            // cleared.
            if (!limpando_dados)
            {
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
        }

        private void cbUFPrestacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The city list, text and code are cleared even while limpando_dados is set; only the
            // revalidation is skipped.
            cbCidadePrestacao.Items.Clear();
            cbCidadePrestacao.Text = "";
            codigo_municipio_servico_prestado = "";

            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void cbISSRetido_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// A new obra row gets id -(count+1); with two rows already present, it gets -3.
        /// </summary>
        private void btnAddObras_Click(object sender, EventArgs e)
        {
            DataRow dr = dtObras.NewRow();

            dr["record_id"] = (dtObras.Rows.Count + 1) * -1;
            dr["codigo_obra"] = "";
            dr["codigo_art"] = "";

            dtObras.Rows.Add(dr);
        }

        private void gridObras_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the remove column acts. A positive id means the row is stored, so it is deleted
            // in the database first and removed from the grid only when at least one row was
            // affected. Non-positive ids are removed locally.
            if (gridObras.Columns[e.ColumnIndex].Name == "colRemObra")
            {
                if (Convert.ToInt32(gridObras.CurrentRow.Cells["colIDObras"].Value) > 0)
                {
                    long ret = ConsultaSQL.RetornaUpdate("DELETE FROM mensagens WHERE record_id = " + gridObras.CurrentRow.Cells["colIDObras"].Value);

                    if (ret > 0)
                        ((DataRowView)bsObras.Current).Delete();
                }
                else
                {
                    ((DataRowView)bsObras.Current).Delete();
                }
            }
        }

        private void cbDescObra_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the obra by its description text; with no match, the code and inscImobFisc
            // boxes keep their old values.
            var retorno = dtObras.Select("descricao = '" + cbDescObra.Text.Replace("'", "''") + "'");

            if (retorno.Length > 0)
            {
                txtCodigoObra.Text = retorno[0]["codigo_obra"].ToString();
                txtInscrImob.Text = retorno[0]["inscImobFisc"].ToString();
            }
        }

        private void btnAddEspProd_Click(object sender, EventArgs e)
        {
            // The field is set before the dialog opens, so it already holds 2 when
            // gridbusca_DoubleClick, attached to the dialog's grid, runs.
            tipo_busca_servico = 2;

            re_05_00 = new Re_05_00(Name);
            re_05_00.rbServico.Checked = true;

            re_05_00.grid31.DoubleClick += gridbusca_DoubleClick;

            re_05_00.ShowDialog();

        }

        private void ckCalculosManuais_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the combo handlers, this toggle revalidates even while limpando_dados is set.
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void gridEspServ_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void gridEspServ_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the current binding row is marked Deleted; no database call is made here.
            if (gridEspServ.Columns[e.ColumnIndex].Name == "colRemServEsp")
            {
                ((DataRowView)bsEspProd.Current).Delete();
            }
        }

        /// <summary>
        /// Copies the XML shown in wbXML. A file URL is read straight from disk so the raw file
        /// text is copied; any other page copies its DocumentText.
        /// </summary>
        private void tbrCopiar_Click(object sender, EventArgs e)
        {
            var result = wbXML.Url.AbsoluteUri;

            if (result.Contains("file:///"))
            {
                StreamReader reader = new StreamReader(wbXML.Url.LocalPath);

                var strFile = reader.ReadToEnd();

                Clipboard.Clear();
                Clipboard.SetText(strFile);

                reader.Close();
                reader.Dispose();
            }
            else
            {
                Clipboard.Clear();
                Clipboard.SetText(wbXML.DocumentText);
            }
        }

        private void tbrLocalizar_Click(object sender, EventArgs e)
        {
            wbXML.Focus();
            // Focuses the browser and sends Ctrl+F so its own find box opens.
            SendKeys.Send("^(f)");
        }

        private void tabConfig_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Exactly one of the three grids is shown docked Fill, and the hidden ones are docked to a
        /// side. btnFinanceiro is hidden only in the account (conta contábil) view.
        /// </summary>
        private void rbMostraFinanceiro_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMostraFinanceiro.Checked)
            {
                gridCentroCusto.Visible = false;
                gridImpostos.Visible = false;

                gridImpostos.Dock = DockStyle.Right;

                gridFaturamento.Visible = true;
                gridFaturamento.Dock = DockStyle.Fill;
                btnFinanceiro.Visible = true;
            }
            else
            if (rbMostraContaContabil.Checked)
            {
                gridCentroCusto.Visible = false;
                gridFaturamento.Visible = false;

                gridFaturamento.Dock = DockStyle.Left;

                gridImpostos.Visible = true;
                gridImpostos.Dock = DockStyle.Fill;

                btnFinanceiro.Visible = false;
            }
            else if (rbCentroCusto.Checked)
            {
                gridFaturamento.Visible = false;
                gridFaturamento.Dock = DockStyle.Left;

                gridImpostos.Visible = false;
                gridImpostos.Dock = DockStyle.Left;

                gridCentroCusto.Visible = true;
                gridCentroCusto.Dock = DockStyle.Fill;

                btnFinanceiro.Visible = true;
            }
        }

        private void ckFinanceiroEspecifico_Click(object sender, EventArgs e)
        {
            if (ckFinanceiroEspecifico.Checked)
            {
                // The seven default accounts are created only when the table is empty, so checking
                // the box again adds no duplicates.
                if (dtParametrosFinanceirosEspecificos.Rows.Count == 0)
                {
                    CriaConta("IMPOSTOS", 0, "", 0, "");
                    CriaConta("ISS", 0, "", 0, "");
                    CriaConta("IRRF", 0, "", 0, "");
                    CriaConta("INSS", 0, "", 0, "");
                    CriaConta("PIS", 0, "", 0, "");
                    CriaConta("COFINS", 0, "", 0, "");
                    CriaConta("CSLL", 0, "", 0, "");
                }
            }
        }

        private void gridImpostos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Either account column opens Fn_02_00 with this form's name and 12; its result is not
            // read here.
            if (e.ColumnIndex == colContaFinEsp.Index || e.ColumnIndex == colNomeConEsp.Index)
            {
                financeiro2.Fn_02_00 fn2 = new financeiro2.Fn_02_00(Name, 12);
                fn2.ShowDialog();
            }
        }

        /// <summary>
        /// Only the first row of TableNCMS is read. Tipo 0 returns percentual, 1 returns
        /// aliq_estadual and 2 returns aliq_municipal. Any other tipo, or an empty table, returns
        /// 0.
        /// </summary>
        public decimal RetornaAliquotaNCM(string nbs, int tipo_imposto, DataTable TableNCMS)
        {
            if (TableNCMS.Rows.Count > 0)
            {
                nbs = nbs.Replace(".", "").Trim();

                if (tipo_imposto == 0) // FEDERAL
                    return Convert.ToDecimal(TableNCMS.Rows[0]["percentual"]);
                else
                    if (tipo_imposto == 1) // ESTADUAL
                    return Convert.ToDecimal(TableNCMS.Rows[0]["aliq_estadual"]);
                else
                    if (tipo_imposto == 2) // MUNICIPAL
                    return Convert.ToDecimal(TableNCMS.Rows[0]["aliq_municipal"]);
                else
                    return 0;
            }
            else
                return 0;
        }
        #region [EMISSAO DE NOTA FISCAL - NFS-e]

        /// <summary>
        /// Concatenates the DPS id: municipality code, then "1" for an 11-digit document (CPF) or
        /// "2" otherwise, then the document padded to 14 digits, then the series padded to 5, then
        /// the DPS number padded to 15. For example, series "1" and DPS "42" give
        /// "00001000000000000042".
        /// </summary>
        public string GerarIDDPS()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(drEmitente["codigo_municipio"].ToString());
            sb.Append(drEmitente["cgc_cic"].ToString().Length == 11 ? "1" : "2");
            sb.Append(drEmitente["cgc_cic"].ToString().PadLeft(14, '0'));
            sb.Append(txtSerie.Text.Trim().PadLeft(5, '0'));
            sb.Append(txtDPS.Text.Trim().PadLeft(15, '0'));


            return sb.ToString();
        }

        public void ValidarNFSe(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public dynamic ConsultarCEP(string cep)
        {
            // The hyphen is stripped, so "01310-100" becomes "01310100" in the request path.
            string url = "https://viacep.com.br/ws/" + cep.Replace("-", "").Trim() + "/json/";

            // This setting is process-wide and applies to every later connection made through
            // ServicePointManager, not only this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                System.Net.WebRequest requestObjGet = System.Net.WebRequest.Create(Mestre.classes.redireciona.Endereco(url));
                System.Net.WebResponse responseObjGet = requestObjGet.GetResponse();

                System.IO.Stream stream = responseObjGet.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                string json = sr.ReadToEnd();
                // The response is closed so the connection goes back to the pool; two open ones
                // would block every later call to the same host.
                responseObjGet.Close();

                // The JSON is returned as a dynamic object, so callers read fields by name. Any
                // exception, whether network or parsing, makes the method return null.
                var result = JsonConvert.DeserializeObject<dynamic>(json);

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
