/*
 * Fills each tab of the form from its caller and reacts to edits made on it. Load looks at which
 * tab is selected. The transport tab copies vehicle, trailers, volumes and seals from the open
 * Nt_02_00 note, the sum tab rebuilds its CFOP, NCM and UF lists from the comma-separated columns
 * of the dtSomatoria row whose item equals ObjetoEnviado, and the formula tab lists field and sum
 * tokens and splits the stored condition on '$'. Sum conditions all go through AdicionaCondicao,
 * and the formula text is rechecked on every change by evaluating it with DataTable.Compute.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Os eventos que o InitializeComponent de Nt_02_10 liga e que faltavam: a carga de cada aba com
    /// os dados do chamador, as condições da somatória, a montagem e o teste da fórmula, a pesquisa
    /// de produto da aba Dados, a digitação nas grades e a placa de veículo.
    /// </summary>
    public partial class Nt_02_10 : Meus_Controles.Form_pai2
    {
        private System.Windows.Forms.Panel pnGarriro = new System.Windows.Forms.Panel();

        private void Nt_02_10_Load(object sender, EventArgs e)
        {
            // Only one branch runs, chosen by the tab selected when the form loads; the transport
            // branch also needs the static Nt_02_00.nt_02_00 instance.
            if (tabGeral.SelectedTab == tabVeicTransporte && Nt_02_00.nt_02_00 != null)
            {
                // o veículo, os reboques, os volumes e os lacres já informados na nota
                Nt_02_00 nota = Nt_02_00.nt_02_00;
                // Only the first vehicle row is shown; an empty table leaves the three fields as
                // they are.
                if (nota.dtVeiculoTransp.Rows.Count > 0)
                {
                    txtPlacaVeiculo.Text = nota.dtVeiculoTransp.Rows[0]["placa"].ToString();
                    cbUFVeicTransp.Text = nota.dtVeiculoTransp.Rows[0]["UF"].ToString();
                    txtRNTCVeiculo.Text = nota.dtVeiculoTransp.Rows[0]["RNTC"].ToString();
                }
                // Merge with MissingSchemaAction.Ignore copies rows but drops columns the local
                // tables lack; with preserveChanges false, incoming values win over local rows
                // with the same primary key when one is defined.
                dtReboqueTransp.Merge(nota.dtReboqueTransp, false, MissingSchemaAction.Ignore);
                dtVolumes.Merge(nota.dtVolumes, false, MissingSchemaAction.Ignore);
                dtLacre.Merge(nota.dtLacre, false, MissingSchemaAction.Ignore);
                // Seals can only be added once at least one volume exists.
                btnAddLacre.Enabled = dtVolumes.Rows.Count > 0;
            }
            else if (tabGeral.SelectedTab == tabSomatoria && ObjetoEnviado != null)
            {
                // a somatória que está sendo alterada
                DataRow[] soma = Nt_03_00.nt_03_00.dsConfig.dtSomatoria.Select("item = " + ObjetoEnviado);
                // No matching row leaves the tab empty, as for a new sum.
                if (soma.Length > 0)
                {
                    txtNomeSomatoria.Text = soma[0]["nome"].ToString();
                    cbRegimeTribSoma.Text = soma[0]["regime"].ToString();
                    // RemoveEmptyEntries drops blanks, so "5102,,6102" gives exactly two rows,
                    // 5102 and 6102.
                    foreach (string c in soma[0]["cfops"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) dtSomaCFOP.Rows.Add(c);
                    foreach (string n in soma[0]["ncm"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) dtSomaNCM.Rows.Add(n);
                    foreach (string u in soma[0]["estado"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) dtSomaUF.Rows.Add(u);
                }
            }
            else if (tabGeral.SelectedTab == tabFormulas)
            {
                // os campos da nota e as somatórias da configuração entram na fórmula e nas condições
                tvFormulas.Nodes.Clear();
                foreach (string campo in campos_formula)
                {
                    tvFormulas.Nodes.Add(campo);
                    cbCampoCondicao.Items.Add(campo);
                    cbCampo2Condicao.Items.Add(campo);
                }
                // Each sum not marked deleted becomes a token made of # and its trimmed name in
                // upper case with spaces as underscores, so "Total st" becomes "#TOTAL_ST".
                foreach (DataRow soma in Nt_03_00.nt_03_00.dsConfig.dtSomatoria.Rows)
                    if (soma.RowState != DataRowState.Deleted) tvFormulas.Nodes.Add("#" + soma["nome"].ToString().Trim().Replace(" ", "_").ToUpper());
                // Without ObjetoEnviado an empty array skips loading, as for a new formula.
                DataRow[] formula = ObjetoEnviado == null ? new DataRow[0] : Nt_03_00.nt_03_00.dsConfig.dtFormula.Select("item = " + ObjetoEnviado);
                if (formula.Length > 0)
                {
                    txtNomeFormula.Text = formula[0]["nome"].ToString();
                    txtFormula.Text = formula[0]["descricao"].ToString();
                    // The condition is stored as field$operator$value, for example "A$>$100"; text
                    // that does not split into exactly three parts is ignored.
                    string[] condicao = formula[0]["condicao"].ToString().Split('$');
                    if (condicao.Length == 3)
                    {
                        cbCampoCondicao.Text = condicao[0];
                        cbCondicao.Text = condicao[1];
                        // A third part found among the field names is a field-to-field comparison;
                        // anything else is a literal, so the value box is checked and filled.
                        ckValCondicao.Checked = !cbCampo2Condicao.Items.Contains(condicao[2]);
                        if (ckValCondicao.Checked) txtValorCondicao.Text = condicao[2]; else cbCampo2Condicao.Text = condicao[2];
                    }
                }
            }
        }

        private void Nt_02_10_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in Load because a control can only take focus once the
            // form is visible.
            if (tabGeral.SelectedTab == tabDados) txtDado.Focus();
            else if (tabGeral.SelectedTab == tabSomatoria) txtNomeSomatoria.Focus();
            else if (tabGeral.SelectedTab == tabFormulas) txtNomeFormula.Focus();
        }

        // a janela de progresso da emissão (tabCriaNota) fecha sozinha ao fim do envio
        private void Nt_02_10_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any cell still being edited so the typed value reaches the bound table
            // before the form closes.
            foreach (DataGridView grade in new DataGridView[] { gridReboques, gridVolumes, gridLacres, gridImportacaoAdicioanis })
                grade.EndEdit();
        }

        #region Somatória
        private void AdicionaCondicao(DataTable tabela, Meus_Controles.TextBox_global campo, int digitos)
        {
            // The length test runs on what RetornaNumeros returns, and that same string is what
            // gets stored.
            string valor = padrao.utilitarios.RetornaNumeros(campo.Text);
            // A wrong length, such as 3 digits for a CFOP, warns and keeps the text so it can be
            // corrected.
            if (valor.Length != digitos)
            {
                MessageBox.Show("Informe " + digitos + " dígitos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                campo.Focus();
                return;
            }
            // Filters on the first column, so a value already listed is not added twice, although
            // the box is still cleared.
            if (tabela.Select(tabela.Columns[0].ColumnName + " = '" + valor + "'").Length == 0)
                tabela.Rows.Add(valor);
            campo.Clear();
            campo.Focus();
        }

        private void btnAddCFOP_Click(object sender, EventArgs e)
        {
            AdicionaCondicao(dtSomaCFOP, txtCFOPs, 4);
        }

        private void txtCFOPs_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) AdicionaCondicao(dtSomaCFOP, txtCFOPs, 4);
        }

        private void btnAddNCM_Click(object sender, EventArgs e)
        {
            AdicionaCondicao(dtSomaNCM, txtSomaNCM, 8);
        }

        private void txtSomaNCM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) AdicionaCondicao(dtSomaNCM, txtSomaNCM, 8);
        }

        private void btnAddUF_Click(object sender, EventArgs e)
        {
            // Text that is not two characters long is ignored without a message; quotes are
            // stripped only for the filter expression.
            if (cbUFSoma.Text.Trim().Length == 2 && dtSomaUF.Select("uf = '" + cbUFSoma.Text.Trim().Replace("'", "") + "'").Length == 0)
                dtSomaUF.Rows.Add(cbUFSoma.Text.Trim().ToUpper());
        }

        // a coluna 0 das três grades da somatória remove a linha
        private void gridSomaCFOPs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grade = (DataGridView)sender;
            // A RowIndex of -1 is the header, and the new row has no DataRowView, so both are
            // ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && grade.Rows[e.RowIndex].DataBoundItem is DataRowView linha)
                linha.Delete();
        }
        #endregion

        #region Fórmula
        // a fórmula vale quando, com 1 no lugar de cada campo (#...), é uma conta que o DataTable calcula
        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            // Every #token becomes 1 and commas become dots, so "#A * 0,18 + #B" is evaluated as
            // "1 * 0.18 + 1".
            string conta = Regex.Replace(txtFormula.Text, @"#[A-Za-z0-9_]+", "1").Replace(",", ".");
            try
            {
                // Empty text is sent to the same catch, so it reads as invalid.
                if (conta.Trim() == "") throw new Exception();
                // A syntax error or a non-numeric result throws and marks the formula invalid; the
                // value itself is discarded.
                Convert.ToDouble(new DataTable().Compute(conta, ""));
                lblCalculo.Text = "Cálculo válido!";
            }
            catch (Exception)
            {
                lblCalculo.Text = "Cálculo inválido!";
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            txtFormula.Clear();
        }

        private void btnParenteses_Click(object sender, EventArgs e)
        {
            // Wraps the whole formula so that the next operator applies to all of it; empty text
            // is left alone.
            if (txtFormula.Text.Trim() != "")
                txtFormula.Text = "(" + txtFormula.Text.Trim() + ")";
        }

        // o campo escolhido entra na fórmula depois do operador escolhido
        private void tvFormulas_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The operator is the first character of the selected item's text, or "+" when nothing
            // is selected.
            string operador = cbFoperador.SelectedIndex >= 0 ? cbFoperador.Text.Substring(0, 1) : "+";
            // An empty formula takes just the token; otherwise "#A" followed by a double-click on
            // "#B" with '*' gives "#A * #B".
            txtFormula.Text = txtFormula.Text.Trim() == "" ? e.Node.Text : txtFormula.Text.Trim() + " " + operador + " " + e.Node.Text;
        }
        #endregion

        // pesquisa de produto da aba Dados (o código escolhido vai para txtDado)
        private void btnLocalizar_Click(object sender, EventArgs e)
        {
            // Each click builds a new search window for this form's name and blocks in ShowDialog
            // until it closes.
            re_05_00 = new padrao.Re_05_00(this.Name);
            re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
            re_05_00.ShowDialog();
        }

        // placas em maiúsculas e números só com dígitos e vírgula nas grades
        private void gridControlShowing_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grade = (DataGridView)sender;
            TextBox caixa = e.Control as TextBox;
            if (caixa == null || grade.CurrentCell == null) return;
            // The editing TextBox is reused from cell to cell, so the handler is removed first;
            // otherwise it would stack up or stay on text columns.
            caixa.KeyPress -= gridNumero_KeyPress;
            string propriedade = grade.Columns[grade.CurrentCell.ColumnIndex].DataPropertyName;
            caixa.CharacterCasing = propriedade.ToLower() == "placa" ? CharacterCasing.Upper : CharacterCasing.Normal;
            // The column type comes from the DataTable behind a BindingSource over a DataView; any
            // other source counts as string and gets no filter.
            DataTable tabela = (grade.DataSource as BindingSource)?.List is DataView vista ? vista.Table : null;
            Type tipo = tabela != null && tabela.Columns.Contains(propriedade) ? tabela.Columns[propriedade].DataType : typeof(string);
            if (tipo == typeof(double) || tipo == typeof(decimal) || tipo == typeof(int))
                caixa.KeyPress += gridNumero_KeyPress;
        }

        private void gridNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, comma and backspace (char 8) pass, and every other key is swallowed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != (char)8)
                e.Handled = true;
        }

        // fundo das abas em degradê
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            TabPage aba = (TabPage)sender;
            // A zero-sized tab is skipped because LinearGradientBrush throws on an empty
            // rectangle.
            if (aba.Width > 0 && aba.Height > 0)
                using (System.Drawing.Drawing2D.LinearGradientBrush pincel = new System.Drawing.Drawing2D.LinearGradientBrush(aba.ClientRectangle,
                    System.Drawing.Color.White, System.Drawing.Color.AliceBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(pincel, aba.ClientRectangle);
        }

        // placa no padrão antigo (AAA9999) ou Mercosul (AAA9A99)
        public bool EPlacaValida(string placa)
        {
            // Null becomes empty, and the text is trimmed and upper-cased, so " abc1d23 " passes;
            // "ABC1234" and "ABC1D23" match, while "AB12345" does not.
            return Regex.IsMatch((placa ?? "").Trim().ToUpper(), "^[A-Z]{3}[0-9][A-Z0-9][0-9]{2}$");
        }
    }
}
