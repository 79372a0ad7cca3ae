// Compilador C# - Não needs usar Imports (VB). Usar sempre somente: using + Namespave desejado.
using System; // Framework .Net
using System.Collections.Generic; // Listas genéricas
using System.Configuration; // Necessário para as referências ao App.config.
using System.Data; // Necessário para trabalhar com bancos de dados.
using System.IO; // Fluxo de arquivos
using System.Windows.Forms; // Necessário para trabalhar com o visual.
using Meus_Controles;        // Controles personalizados do Mestre.
using System.Data.OleDb;     // Declarações para trabalhar com o Access.
using System.Text;           // Necessário para a funcão : Encoding.ASCII.GetBytes
using System.Drawing;
using nota;

namespace nota
{
    public partial class Ns_06_00 : Meus_Controles.Form_pai3
    {
        #region Trabaha com Cep do Local da Obra
        /// <summary>
        /// On Return or Tab, passes the typed CEP to ConsultarCEP and copies the street, district,
        /// complement and city from the returned lookup into the work-site address fields. This
        /// handler has no length check, so whatever text is in the box is passed on.
        /// </summary>
        private void txtCEPObra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Handling PreviewKeyDown lets the lookup run on Tab as well as Return, the two keys
            // that leave the field.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                var endObra = this.ConsultarCEP(this.txtCEPObra.Text);
                this.txtEndPostObra.Text = endObra["logradouro"];
                this.txtBairroObra.Text = endObra["bairro"];
                txtComplementoObra.Text = endObra["complemento"];
                txtCidadeLocalObra.Text = Convert.ToString(endObra["localidade"]);
            }
        }
        #endregion

        #region Trabalha com a troca do Cep do Tomador.
        /// <summary>
        /// Does the same lookup for the property CEP, but only after a length check.
        /// </summary>
        private void txtCEPImovel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // The text must be exactly 8 characters, a CEP written without the hyphen such as
                // "12345678". A 9-character "12345-678" gets a message and no lookup.
                if (txtCEPImovel.Text.Length != 8)
                {
                    MessageBox.Show("O cep deve ter 8 números!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The address from this code goes into the property fields of the Imóvel tab.
                var endObra = this.ConsultarCEP(this.txtCEPImovel.Text);
                // Only street, district and complement are filled here. No city field is set for
                // the property.
                this.txtEnderecoImovel.Text = endObra["logradouro"];
                this.txtBairroImovel.Text = endObra["bairro"];
                txtComplImovel.Text = endObra["complemento"];
            }
        }
        #endregion

        /// <summary>
        /// This handler has no body, so this click does nothing.
        /// </summary>
        private void tbrImprimir_Click_1(object sender, EventArgs e)
        { }

        // O leitor de PDF da área de trabalho; o Mono 6.8 não passa ao xdg-open o arquivo que não é
        // programa ("Access denied"), e então o xdg-open é chamado direto.
        void AbrirPDF(string caminho)
        {
            // The path is passed straight to Process.Start so the system opens it with its
            // associated program. In the fallback, the path is wrapped in quotes so a path with
            // spaces still reaches xdg-open as one argument.
            try { System.Diagnostics.Process.Start(caminho); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + caminho + "\""); }
        }

        /// <summary>
        /// Shows the DANFSe PDF for an access key. If the file is missing,
        /// nfe_nacional.ConsultaDanfe is called with the key and ambiente_nfse, and the file is
        /// opened only when that call returns true. An existing file is opened at once with no new
        /// query.
        /// </summary>
        public void ImprimirDANFSe(string chave_acesso)
        {
            // The file is named after the key inside pasta_pdf: key "ABC" gives pasta_pdf/ABC.pdf.
            string caminho = Path.Combine(pasta_pdf, chave_acesso + ".pdf");

            if (!File.Exists(caminho))
            {
                var retorno = nfe_nacional.ConsultaDanfe(chave_acesso, ambiente_nfse);
                if (retorno)
                {
                    AbrirPDF(caminho);
                }
            }
            else
            {
                AbrirPDF(caminho);
            }
        }

        #region Troca de Motivo Substituicao.
        /// <summary>
        /// The combo text begins with a two-character code. Code "99" shows the free-text reason
        /// box and its label and moves focus there. Any other code hides both.
        /// </summary>
        private void cbMotivoSubst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMotivoSubst.Text.Substring(0, 2) == "99")
            {
                txtOutroMotivoSubst.Visible = true;
                label57.Visible = true;
                txtOutroMotivoSubst.Focus();
            }
            else
            {
                txtOutroMotivoSubst.Visible = false;
                label57.Visible = false;
            }

        }
        #endregion

        #region Métodos e Eventos dos Controles e outros usados no programa
        private void label140_Click(object sender, EventArgs e)
        {

        }

        #region Evento que adiciona mais um documento.
        /// <summary>
        /// Appends a blank row to dtDocumentos and then reruns the shared validation with a dummy
        /// sender and a fresh, uncancelled CancelEventArgs. Other handlers here make the same call
        /// after a change.
        /// </summary>
        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            DataRow NewRow = dtDocumentos.NewRow();
            dtDocumentos.Rows.Add(NewRow);
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        private void label5_Click_2(object sender, EventArgs e)
        {

        }

        #endregion

        #region Eventos executados na coluna OPERADOR E QUANDO CLICAR NO IR-RF
        private void gridCondImpostos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header give an index of -1, and this guard skips them.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // A click in the colRemImp column deletes the row that bsImpostos holds as
                // current.
                if (gridCondImpostos.Columns[e.ColumnIndex].Name == "colRemImp")
                {
                    ((DataRowView)bsImpostos.Current).Delete();
                }
            }
        }
        #endregion

        /// <summary>
        /// Fires when the current cell is edited but not yet committed. Only edits in colOperador
        /// react: tax totals are recalculated, then the discrimination text is rebuilt, then
        /// validation runs, so validation sees the updated values.
        /// </summary>
        private void gridServicos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            switch (gridServicos.Columns[gridServicos.CurrentCell.ColumnIndex].Name)
            {
                case "colOperador":
                    this.CalcularImpostosTotais();
                    GeraDiscriminacao();
                    ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                    break;
            }
        }

        #region Consulta DPS a ser substituída.
        private void txtNFsubst_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // A key of "0" means no replacement and is cleared to empty. Any other text is
                // only trimmed.
                if (txtChavesubst.Text.Trim() == "0")
                {
                    txtChavesubst.Text = "";
                }
                else
                {
                    txtChavesubst.Text = txtChavesubst.Text.Trim();
                }
                if (txtChavesubst.Text.Trim() != "" && Convert.ToInt32(txtChavesubst.Text.Trim()) > 0)
                {
                    // The note being issued is read from the first dtPedido row. With no rows it
                    // stays 0, so any positive number passes the same-number check.
                    int Numero_atual = 0;
                    if (dtPedido.Rows.Count > 0)
                    {
                        Numero_atual = Convert.ToInt32(dtPedido.Rows[0]["nota"]);
                    }

                    int Numero_subst = Convert.ToInt32(txtChavesubst.Text.Trim());

                    if (Numero_atual == Numero_subst)
                    {
                        MessageBox.Show("Não é possível gerar uma DPS de substituição com o mesmo número do que será emitido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Looks the number up in nota, limited to the current Empresa and
                    // uso_nfse_nacional. Only the first returned row is checked afterwards.
                    DataTable dtNota = ConsultaSQL.RetornaDataSet("SELECT nota, status FROM nota WHERE nota = " + Numero_subst + " and empresa_id = " + Empresa + " and uso = " + uso_nfse_nacional).Tables[0];

                    if (dtNota.Rows.Count == 0)
                    {
                        txtChavesubst.Text = "0";
                        MessageBox.Show("DPS não existente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtChavesubst.Focus();
                    }
                    else
                    {
                        // A false status counts as cancelled. Like the missing case, it resets the
                        // box to "0", warns and returns focus so another number can be typed.
                        if (!Convert.ToBoolean(dtNota.Rows[0]["status"]))
                        {
                            txtChavesubst.Text = "0";
                            MessageBox.Show("O DPS já foi cancelado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtChavesubst.Focus();
                        }
                    }
                }
            }
        }
        #endregion

        private void imprimirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prints XMLGerado with both flags false.
            Imprimir(XMLGerado, false, false);
        }

        #region
        /// <summary>
        ///  não gerar financeiro padrao
        /// </summary>
        private void ckNaoGerarFinanceiroPadrao_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).ForeColor = ((CheckBox)sender).Checked ? System.Drawing.Color.Maroon : System.Drawing.Color.RoyalBlue;

            // The colour swap (maroon when checked, royal blue when not) applies to whichever
            // checkbox raised the event. Only ckRemontarFinanceiro also touches btnFinanceiro.
            if (((CheckBox)sender).Name == ckRemontarFinanceiro.Name)
            {
                // When plano_pagto_cliente is nonzero, the button is enabled only while the box is
                // unchecked. When it is zero, the button stays enabled whatever the check state.
                if (plano_pagto_cliente != 0)
                    btnFinanceiro.Enabled = !((CheckBox)sender).Checked;
                else
                    btnFinanceiro.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// This and the next two combo handlers rerun the shared validation once the user commits a
        /// new choice, rather than on every index change.
        /// </summary>
        private void cbExigINSS_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void cbTipoImunidadeIss_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void cbTpBenefMunicipal_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void gridImpostos_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // A click in either the special finance account column or its name column opens
            // Fn_02_00 modally with this form's Name and uso_nfse_nacional. Nothing is read back
            // from it afterwards.
            if (e.ColumnIndex == colContaFinEsp.Index || e.ColumnIndex == colNomeConEsp.Index)
            {
                financeiro2.Fn_02_00 Tela = new financeiro2.Fn_02_00(this.Name, uso_nfse_nacional);
                Tela.ShowDialog();
            }
        }
    }
}
