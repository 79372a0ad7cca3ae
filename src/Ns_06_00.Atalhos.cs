/*
 * Maps function keys and a few Control/Alt shortcuts onto the form's own button handlers and tab
 * selections, and holds the handlers for the financial and save buttons. Every mapped key returns
 * true, even when its button is disabled or its tab is absent, so the key is consumed either way.
 * The financial button opens either a payment-plan dialog or a cost-allocation dialog, depending
 * on which radio button is checked. Saving runs first, then an open order-search screen is
 * refreshed, and only then is the save result shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        #region "pre defined"

        /// <summary>
        /// ProcessCmdKey runs before the focused control handles the key, so these shortcuts work
        /// whichever field has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1://tbrNovo
                    tbrNovo_Click(new object(), new EventArgs());
                    return true;
                case Keys.F3://Pesquisa Tomador
                    if (btnPesquisaTomador.Enabled)
                    {
                        pnDadosTomador.Focus();
                        // The handler receives the real button as sender, after focus has been
                        // moved to the tomador panel.
                        btnPesquisaTomador_Click(btnPesquisaTomador, new EventArgs());
                    }
                    return true;
                case Keys.F4://Localizar serviço
                    if (btnLocServico.Enabled)
                    {
                        pnServicos.Focus();
                        btnLocServico_Click(btnLocServico, new EventArgs());
                    }
                    return true;
                case Keys.F5://Danfe
                    // Tabs can be removed from tabMae, so the tab is selected only if it is still
                    // present.
                    if (tabMae.Contains(tabDanfe))
                        tabMae.SelectedTab = tabDanfe;
                    return true;
                case Keys.F6://XML
                    if (tabMae.Contains(tabXML))
                        tabMae.SelectedTab = tabXML;
                    return true;
                case Keys.F7://Financeiro
                    if (btnFinanceiro.Enabled)
                        btnFinanceiro_Click(new object(), new EventArgs());
                    return true;
                case Keys.F8://Pesquisa Prestador
                    btnPesquisaPref_Click(new object(), new EventArgs());
                    return true;
                case Keys.F10://tbrSalvarNFSe
                    if (tbrSalvarNFSe.Enabled)
                        tbrSalvarNFSe_Click(new object(), new EventArgs());
                    return true;
                case Keys.F11://Configuracoes
                    if (tabMae.Contains(tabConfig))
                        tabMae.SelectedTab = tabConfig;
                    return true;
                case Keys.F12://Sair
                    // Answering No leaves the form open, but F12 is still consumed.
                    if (DialogResult.Yes == MessageBox.Show("Deseja fechar a tela?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                        this.Close();
                    return true;


                // Unlike the function keys, Ctrl+P and the Alt arrows call their handlers without
                // checking whether a button is enabled.
                case Keys.Control | Keys.P:
                    btnLocPedido_Click(new object(), new EventArgs());
                    return true;

                case Keys.Alt | Keys.Right:
                    btnAvancarP_Click(new object(), new EventArgs());
                    return true;
                case Keys.Alt | Keys.Left:
                    btnVoltarP_Click(new object(), new EventArgs());
                    return true;
            }
            // Keys not matched above, such as F2 or F9, fall through to the base form's handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region "Eventos dos botões"


        /// <summary>
        /// Controla os processos da tela de financeiro
        /// </summary>
        private void btnFinanceiro_Click(object sender, EventArgs e)
        {
            // If neither radio button is checked, the click does nothing.
            if (rbMostraFinanceiro.Checked)
            {
                // The displayed total is parsed with the current culture, and a total of 0 or less
                // shows the warning instead of the dialog.
                if (Convert.ToDouble(txtTotalReceber.Text) > 0)
                {
                    DataTable dtPosFin = new DataTable();
                    dtPosFin.Rows.Clear();
                    dtPosFin.Merge(dtFinanceiro, true, MissingSchemaAction.Add);


                    // The dialog gets this form's Name and runs modally; focus returns to
                    // gridFaturamento once it closes.
                    Ns_04_10 Plano_de_Pagamento = new Ns_04_10(Name);
                    Plano_de_Pagamento.ShowDialog();
                    gridFaturamento.Focus();
                }
                else
                    MessageBox.Show("Não é possível gerar plano de pagamento com valor igual a zero !!!",
                        "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (rbCentroCusto.Checked)
            {
                //Rateio de Custo
                if (dtRPS.Rows.Count > 0)
                {
                    int status = 0;

                    // Only the first RPS row is checked: estornada false gives status 2, and true
                    // gives 1.
                    if (Convert.ToBoolean(dtRPS.Rows[0]["estornada"]) == false)//caso n esteja estornada deve vir bloqueado
                    {
                        status = 2;
                    }
                    else
                    {
                        status = 1;
                    }
                    Ns_05_02 RateioCusto = new Ns_05_02(Name, status);
                    // The current cost centres are merged into the dialog's table before
                    // ShowDialog, adding any missing columns, so the dialog opens with them.
                    RateioCusto.dtCentros.Merge(dtCentroCusto, true, MissingSchemaAction.Add);
                    RateioCusto.ShowDialog();
                }
                else
                {
                    // With no RPS rows, status 1 is used, the same as for a reversed note.
                    Ns_05_02 RateioCusto = new Ns_05_02(this.Name, 1); //Liberando o grid para nova parametrização
                    RateioCusto.dtCentros.Merge(dtCentroCusto, true, MissingSchemaAction.Add);//guardando o centro do pedido na notinha
                    RateioCusto.ShowDialog();
                }

            }


        }


        private void btnPesquisaPref_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Controla os processos ativados pelo botão "Salvar"
        /// </summary>
        private void tbrSalvarNFSe_Click(object sender, EventArgs e)
        {
            // The message from SalvarDados is kept and shown only after the refresh below, so it
            // always appears last.
            string mensagem = SalvarDados();

            // Any exception raised while refreshing the other screen is swallowed, so the save
            // message is still shown.
            try
            {
                //ATUALIZAR A PESQ.PEDIDO, CASO SEJA ALTERAÇÃO E ESTEJA O FIN23
                if (Verifica_Aberto("Ge_23_23") == true)
                {
                    // The refresh happens only when this form's order-search field holds non-blank
                    // text.
                    if (string.IsNullOrEmpty(txtPesqPedido.Text.Trim()) == false)//se antes estava com um processo buscado passar adiante.
                    {
                        financeiro.Ge_23_23.ge_23_00.txtPedido.Text = txtPesqPedido.Text;
                        financeiro.Ge_23_23.ge_23_00.PedidoNumero = 0;//Se não acontece aquele grid duplo ao procurar no pesq.pedido qnd atualizado
                        // The other screen's validating handler is called directly to rerun its
                        // search with the copied order number.
                        financeiro.Ge_23_23.ge_23_00.txtPedido_Validating(financeiro.Ge_23_23.ge_23_00.txtPedido, new System.ComponentModel.CancelEventArgs());
                    }
                }
            }
            catch { }

            MessageBox.Show(mensagem, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }



}
