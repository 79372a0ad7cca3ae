/*
 * Holds helper logic and event handlers for the service-invoice (RPS) form. It loads work/ART
 * records from the messages table into the works table and autocomplete lists, maps regime codes
 * to labels, reads a dataset field with a fallback, and reacts to grid, checkbox and certificate
 * clicks. ProcessCmdKey routes function keys and Ctrl/Alt combinations to the same click handlers
 * the toolbar uses, and imgAtalhos lists them in a dialog. Several handlers end by calling
 * ChamandoValidacao_Validating so the form re-validates after data changes; the service-code
 * handler skips this while limpando_dados is set.
 */
namespace nota {
  using System;
  using System.Windows.Forms;
  using financeiro;
  using dataset;
  using Mestre;
  using global::Mestre.classes;
  using Meus_Controles;
  using Newtonsoft.Json;

  /// <summary>
  /// Representa a tela de emissão de "Nota de Serviço" (RPS / Prefeitura).
  /// </summary>
  public partial class Ns_04_00 : Form {
    /// <summary>
    /// Retorna os dados do ART.
    /// </summary>
    public void carregaART() {
      // The works table and the description combo are both cleared first, so repeated calls
      // replace the loaded entries instead of appending to them.
      dtObras.Rows.Clear();
      cbDescObra.Items.Clear();

      System.Data.DataTable dtMsg     = new System.Data.DataTable();
      comandos_sql          cmd       = new comandos_sql();
      // Loads messages of type '23' for the current company; Merge with MissingSchemaAction.Add
      // gives the empty local table the query's columns.
      dtMsg.Merge(cmd.RetornaDataSet("SELECT * FROM mensagens WHERE tipo = '23' AND empresa_id = " + this.Empresa.ToString()).Tables[0], true, System.Data.MissingSchemaAction.Add);
      AutoCompleteStringCollection acsg = new AutoCompleteStringCollection();
      AutoCompleteStringCollection acst = new AutoCompleteStringCollection();
      for (Int32 i = 0; i < dtMsg.Rows.Count; i++) {
        // Rows with an empty descricao are skipped entirely and produce no works row or
        // autocomplete entry.
        if (dtMsg.Rows[i]["descricao"].ToString() != "") {
          System.Data.DataRow nova_linha = dtObras.NewRow();
          nova_linha["record_id"] = dtMsg.Rows[i]["record_id"].ToString();
          // A descricao with no '|' yields one element and is kept with an empty art code; rows
          // with fewer than three parts lose only the description through the
          // catch below.
          String[] ObraArt = dtMsg.Rows[i]["descricao"].ToString().Split('|');
          // Example: "OB1|ART9|Reforma" fills codigo_obra "OB1", codigo_art "ART9" and descricao
          // "Reforma", and adds "OB1" and "ART9" to the two autocomplete lists.
          acsg.Add(ObraArt[0]);
          if (ObraArt.Length > 1)
            acst.Add(ObraArt[1]);
          nova_linha["codigo_obra"] = ObraArt[0];
          nova_linha["codigo_art"] = ObraArt.Length > 1 ? ObraArt[1] : "";
          try {
            // A blank third part is still stored in descricao but is not offered in the combo.
            if (ObraArt[2].Trim() != "")
              this.cbDescObra.Items.Add(ObraArt[2]);
            nova_linha["descricao"] = ObraArt[2];
          } catch {
          }

          dtObras.Rows.Add(nova_linha);
        }
      }

      // The autocomplete collections are assigned only after the loop, replacing the previous
      // sources as a whole.
      this.txtCodigoObra.AutoCompleteCustomSource = acsg;
      this.txtCodigoArt.AutoCompleteCustomSource  = acst;
    }

    /// <summary>
    /// Método VerificaRegime
    /// </summary>
    public string VerificaRegime(string tipo_emp) {
      // Codes "1" to "4" map to their regime labels; any other value, including null, returns an
      // empty string.
      switch (tipo_emp) {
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
    /// Método VerificaCampo
    /// </summary>
    public string VerificaCampo(System.Data.DataSet ds, string tabela, string campo, string padrao) {
      // Returns the first row's value of the column as text; when the table or column is missing,
      // or the table has no rows, the default padrao is returned instead.
      if (ds.Tables.Contains(tabela)) {
        if (ds.Tables[tabela].Columns.Contains(campo)) {
          if (ds.Tables[tabela].Rows.Count > 0)
            return ds.Tables[tabela].Rows[0][campo].ToString();
          else
            return padrao;
        } else
          return padrao;
      } else
        return padrao;
    }

    private void cbCodServico_SelectedIndexChanged(object sender, EventArgs e) {
      cbAtividade.Items.Clear();
      // Filters the service-activity table by the selected service text; single quotes are doubled
      // so the Select expression stays valid for names containing apostrophes.
      System.Data.DataRow[] dr = this.dtServAtividade.Select("servico = '" + cbCodServico.Text.Replace("'", "''") + "'");
      foreach (System.Data.DataRow row in dr) {
        cbAtividade.Items.Add(row["atividade"].ToString());
      }
      // Selecting the first activity gives the combo a default whenever the chosen service has
      // activities.
      if (cbAtividade.Items.Count > 0)
        cbAtividade.SelectedIndex = 0;
      // Validation is skipped while the form is being cleared.
      if (!limpando_dados) {
        this.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
      }
    }

    private void gridServAtividade_CellClick(object sender, DataGridViewCellEventArgs e) {
      if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
        // Only a click in the delete column acts, and it deletes the row that is current in
        // bsServAtividade.
        if (this.gridServAtividade.Columns[e.ColumnIndex].Name == "colExcluirAtivServ") {
          ((System.Data.DataRowView)this.bsServAtividade.Current).Delete();
        }
      }
    }

    private void gridServicos_CellClick(object sender, DataGridViewCellEventArgs e) {
      if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
        // After a service is deleted, the discrimination text is rebuilt and validation runs again
        // so both reflect the remaining services.
        if (this.gridServicos.Columns[e.ColumnIndex].Name == "colExcluirProduto") {
          ((System.Data.DataRowView)this.bsServicos.Current).Delete();
          this.GeraDiscriminacao();
          this.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
      }
    }

    private void ckGerarFinanceiro_CheckedChanged(object sender, EventArgs e) {
      // With remount checked and a client payment plan set, the financial button stays disabled;
      // otherwise it is enabled only while automatic financial generation is unchecked.
      if (this.ckRemontarFinanceiro.Checked) {
        if (this.plano_pagto_cliente == 0)
          this.btnFinanceiro.Enabled = !this.ckGerarFinanceiro.Checked;
        else
          this.btnFinanceiro.Enabled = false;
      } else {
        this.btnFinanceiro.Enabled = !this.ckGerarFinanceiro.Checked;
      }

      // The financial panel is 150 pixels tall when generation is off and collapses to its header
      // height when it is on.
      if (!this.ckGerarFinanceiro.Checked)
        this.pnFinanceiro.Height = 150;
      else
        this.pnFinanceiro.Height = this.pnTopoFinanceiro.Height;
    }

    private void picCertificado_Click(object sender, EventArgs e) {
      nota_eletronica objNotaEletronica = new nota_eletronica();

      // Only when a certificate is picked and confirmed as default is its subject saved to
      // settings and the expiry date refreshed; formatting through "dd/MM/yyyy" drops the time
      // part.
      if (objNotaEletronica.SelecionarCertificado()) {
        if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          global::Mestre.Properties.Settings.Default["certificado_nfe"] = objNotaEletronica.oCertificado.Subject.ToString();
          global::Mestre.Properties.Settings.Default.Save();
          String mensagem = Convert.ToDateTime(objNotaEletronica.retorna_data_validade_certificado(global::Mestre.Properties.Settings.Default.certificado_nfe)).ToString("dd/MM/yyyy");
          this.vencimento_certificado = Convert.ToDateTime(mensagem);
        }
      }
      // The expiry tooltip is shown whether or not a new certificate was chosen, using the stored
      // vencimento_certificado and the word "venceu" for dates already past.
      toolTip1.ToolTipTitle = "Atenção!";
      toolTip1.Active = true;
      toolTip1.Show("Seu certificado " + (this.vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + this.vencimento_certificado.ToString("dd/MM/yyyy"), this.picCertificado, 0);
      toolTip1.Show("Seu certificado " + (this.vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + this.vencimento_certificado.ToString("dd/MM/yyyy"), this.picCertificado, 3000);

      // VerificaCertificado runs last, after any change to vencimento_certificado.
      this.VerificaCertificado();
    }

    private void imgAtalhos_Click(object sender, EventArgs e) {
      // Blank entries act as separators between shortcut groups in the dialog.
      Mestre.Ge_01_10 f_001 = new Mestre.Ge_01_10();
      f_001.listView1.Items.Clear();
      f_001.AdicionaAtalho("F1", "Novo RPS");
      f_001.AdicionaAtalho("F3", "Localizar Cliente");
      f_001.AdicionaAtalho("F4", "Localizar Produto");
      f_001.AdicionaAtalho("", "");
      f_001.AdicionaAtalho("F5", "Pré Visualizar");
      f_001.AdicionaAtalho("F6", "Abrir XML");
      f_001.AdicionaAtalho("F7", "Definir Financeiro");
      f_001.AdicionaAtalho("F8", "Consultar RPS na Prefeitura");
      f_001.AdicionaAtalho("", "");
      f_001.AdicionaAtalho("F10", "Gerar RPS");
      f_001.AdicionaAtalho("F11", "Configurações do RPS");
      f_001.AdicionaAtalho("F12", "Fecha a Tela");
      f_001.AdicionaAtalho("", "");
      f_001.AdicionaAtalho("Ctrl + P", "Localizar um Pedido de Venda");
      f_001.AdicionaAtalho("Ctrl + R", "Localizar um  de RPS");
      f_001.AdicionaAtalho("Ctrl + N", "Localizar uma Nota da Prefeitura");
      f_001.AdicionaAtalho("Alt + Right", "Próximo RPS");
      f_001.AdicionaAtalho("Alt + Left", "RPS Anterior");
      f_001.ShowDialog();
    }

    /// <summary>
    /// Returning true marks the key as handled so the focused control does not receive it; keys not
    /// listed fall through to the base implementation.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      switch (keyData) {
        case System.Windows.Forms.Keys.F1:
          this.tbrNovo_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.F3:
        // F3 and F4 focus the related panel before opening the search; when the search button is
        // disabled they do nothing but still consume the key.
        if (this.btnPesquisaTomador.Enabled) {
            this.pnDadosTomador.Focus();
            this.btnPesquisaTomador_Click(this.btnPesquisaTomador, new System.EventArgs());
          }
          return true;
        case System.Windows.Forms.Keys.F4:
          if (this.btnLocServico.Enabled) {
            this.pnServicos.Focus();
            this.btnLocServico_Click(this.btnLocServico, new System.EventArgs());
          }
          return true;
        case System.Windows.Forms.Keys.F5:
          // Tab shortcuts switch only when the tab is still present in tabMae.
          if (this.tabMae.Contains(this.tabDanfe))
            this.tabMae.SelectedTab = this.tabDanfe;
          return true;
        case System.Windows.Forms.Keys.F6:
          if (this.tabMae.Contains(this.tabXML))
            this.tabMae.SelectedTab = this.tabXML;
          return true;
        case System.Windows.Forms.Keys.F7:
          if (this.btnFinanceiro.Enabled)
            this.btnFinanceiro_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.F8:
          this.btnPesquisaPref_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.F10:
          if (this.tbrSalvarRPS.Enabled)
            this.tbrSalvarRPS_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.F11:
          if (this.tabMae.Contains(this.tabConfig))
            this.tabMae.SelectedTab = this.tabConfig;
          return true;
        case System.Windows.Forms.Keys.F12:
          // F12 asks for confirmation before closing the form.
          if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Deseja fechar a tela?", "Atenção!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
            this.Close();
          return true;
        case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P:
          this.btnLocPedido_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right:
          this.btnAvancarP_Click(new object(), new System.EventArgs());
          return true;
        case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left:
          this.btnVoltarP_Click(new object(), new System.EventArgs());
          return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Chama tela para gerar faturamento
    /// </summary>
    private void btnFinanceiro_Click(object sender, EventArgs e) {
      if (Convert.ToDouble(this.txtTotalReceber.Text) > 0) {
        System.Data.DataTable dtFinanceiro = new System.Data.DataTable();
        dtFinanceiro.Rows.Clear();
        dtFinanceiro.Merge(this.dtFinanceiro, true, System.Data.MissingSchemaAction.Add);
        
        // Ns_04_10 receives this form's Name and runs modally; focus returns to the billing grid
        // afterwards.
        Ns_04_10 ns_04_10 = new Ns_04_10(this.Name);
        ns_04_10.ShowDialog();
        this.gridFaturamento.Focus();
      } else
        MessageBox.Show("Não é possível gerar plano de pagamento com valor igual a zero !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private void btnPesquisaPref_Click(object sender, EventArgs e) {
    }

    private void tbrSalvarRPS_Click(object sender, EventArgs e) {
      // The data is saved first, and the returned message is shown at the end.
      string mensagem = SalvarDados();
      try {
        // If Ge_23_23 is open and an order number was searched, its order field is set,
        // PedidoNumero is reset to 0 and its order validation is re-run. Errors from this step are
        // swallowed so the save message is still shown.
        if (Verifica_Aberto("Ge_23_23")) {
          if (!string.IsNullOrEmpty(this.txtPesqPedido.Text.Trim())) {
            Ge_23_23.ge_23_00.txtPedido.Text = this.txtPesqPedido.Text;
            Ge_23_23.ge_23_00.PedidoNumero = 0;
            Ge_23_23.ge_23_00.txtPedido_Validating(Ge_23_23.ge_23_00.txtPedido, new System.ComponentModel.CancelEventArgs());
          }
        }
      } catch { }
      MessageBox.Show(mensagem, "Atenção!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
    }
  }
}
