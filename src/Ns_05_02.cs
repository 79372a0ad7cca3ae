/*
 * Lets the user split a note's net total across cost centers, or shows a read-only summary of a
 * split already made. In modo 1 the constructor reads the expense account and total from the
 * caller form named by Chamado. Shown then builds the cost-center tree from the centro_custo
 * table, and each double-click on a tree node adds a row to dtCentros worth whatever is still
 * unallocated. Grid edits are checked against the note total through TotalCentro, which the add,
 * remove, edit and Shown paths use to refresh the total and remainder labels. Saving needs a
 * remainder of exactly zero and copies dtCentros into the caller's dtCentroCusto table; in any
 * other modo only the summary grid is shown, filled from Ns_05_00's dtCentroFinal.
 */
using Mestre.classes;
using dataset;
using Meus_Controles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataColumn = System.Data.DataColumn;

namespace nota
{
    /// <summary>
    /// painelGradiente_Controles, pictureBox_helpControles, label_Controles and checkBox_controles
    /// are not declared in this class and come from Form_pai2; the constructor hides the first of
    /// them in the read-only mode.
    /// </summary>
    public class Ns_05_02 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Root node of tvCentro, built from row 0 of dts1.centro_custo; its Index locates it when
        /// the direct children are added.
        /// </summary>
        private TreeNode nodeMestre;
        private TreeNode nodeMestre2;
        /// <summary>
        /// Reused for each child node that monta_treeview_Centro and Buscar create, so it only
        /// holds the last one made.
        /// </summary>
        private TreeNode nodeItem = null;
        private TreeNode nodeItem2;
        /// <summary>
        /// i and j are fields, not locals, because the loop in monta_treeview_Centro sets i before
        /// each Buscar call and Buscar reads the node text from centro_custo row i; Buscar2
        /// likewise reads dts4.plano row j.
        /// </summary>
        private int i = 0;
        private int j = 0;
        /// <summary>
        /// Company id from the application settings; it filters the centro_custo query and is
        /// written into a generated root row.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        /// <summary>
        /// Modo is 1 while editing; code sets it to 2 around bsCentros.AddNew and inside
        /// grid33_CellValidating so that validation raised by those steps skips its body.
        /// ultimoauxiliar splits group heads from postable accounts in
        /// tvDespesas_NodeMouseDoubleClick.
        /// </summary>
        private int ultimoauxiliar,Modo = 1;
        public DataTable dtCentros;
        /// <summary>
        /// Static references to the latest instance: co_07_17 is set only in modo 1, while ns_05_02
        /// is set by the constructor in both modes.
        /// </summary>
        public static Ns_05_02 co_07_17;
        private custom_settings config;
        /// <summary>
        /// Source rows for TotalFinalDespesas and TotalFinalCentros, grouped by despesa or by
        /// centro.
        /// </summary>
        DataTable dtCentrosFinal = new DataTable();
        public static Ns_05_02 ns_05_02;
        /// <summary>
        /// Name of the calling form; "Ns_05_00" and "Ns_06_00" decide where the labels are read
        /// from and where Save writes.
        /// </summary>
        string Chamado = "";
        /// <summary>
        /// ORDER BY clause for the first centro_custo load; ordering by parent id means the rows
        /// reach the tree builder grouped by parent.
        /// </summary>
        string ordem = "filho,sequencia, descricao";
        public bool Sem_centro = false;
        public int casas_quantidade = 0;
        public  int casas_unitario = 2;
        /// <summary>
        /// Search state for the locate box: the last text searched, the nodes matching it in tree
        /// order, and the index of the next match to select. The unsuffixed set belongs to
        /// SearchNodes and the 2 set to SearchNodes2 and txtLoc_TextChanged.
        /// </summary>
        int LastNodeIndex = 0;
        int LastNodeIndex2 = 0;
        string LastSearchText = "";
        string LastSearchText2 = "";
        List<TreeNode> CurrentNodeMatches = new List<TreeNode>();
        List<TreeNode> CurrentNodeMatches2 = new List<TreeNode>();
        int tipo_busca = 0;

        /// <summary>
        /// Query helper used to save a generated root row; monta_treeview_Centro declares its own
        /// local helper for the reads.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();
        sql_padrao1 sqlPadrao_ = new sql_padrao1();

        #region controles
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvCentro;
        public Meus_Controles.Grid3 gridCentros;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbrSalvar;
        private System.Windows.Forms.Label lblCentro;
        private dataset.dts4 dts4;
        private System.Windows.Forms.BindingSource bsItens;
        private dataset.dts1 dts1;
        private System.Windows.Forms.BindingSource bsCentros;
        private System.Windows.Forms.BindingSource centro_custoBindingSource;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Windows.Forms.Label lblTotalCentro;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.Panel pnTotais;
        private System.Windows.Forms.Label lblRestoCentro;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        public System.Data.DataSet ds;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.BindingSource bsCentroFechado;
        public System.Data.DataTable dtCentroFechado;
        private Meus_Controles.PainelGradiente pnLocalizar;
        private Meus_Controles.TextBox_global txtLoc;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox picFechaLocalizar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox btnLocCentro;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Data.DataSet ds2;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        private System.Data.DataColumn dataColumn74;
        private System.Data.DataColumn dataColumn75;
        private System.Data.DataColumn dataColumn76;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn78;
        private System.Data.DataColumn dataColumn79;
        private System.Data.DataColumn dataColumn80;
        private System.Data.DataColumn dataColumn81;
        private System.Data.DataColumn dataColumn82;
        public System.Data.DataTable dtLancaImpostos;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorCentro;
        private System.Windows.Forms.DataGridViewTextBoxColumn auxiliarDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn auxiliarcontaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn colRemoveCentro;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalNota;
        private System.Windows.Forms.Label lblDespesa;
        private System.Windows.Forms.Panel pnCentroFechado;
        public Meus_Controles.Grid3 gridCentroFechado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFinalCentro;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFinalValor;
        #endregion

        #region construtor
        /// <summary>
        /// form names the caller, and modo picks editing (1) or the read-only summary (any other
        /// value).
        /// </summary>
        public Ns_05_02(string form,int modo)
        {
            InitializeComponent();
            Chamado = form;
            config = new custom_settings(this.Name);
            // Moves the summary panel from its designer position to the left margin; it stays
            // hidden unless modo is not 1.
            pnCentroFechado.Left = 10;
            Modo = modo;
            
            if (modo == 1)
            {
                // Adds a descricao column to dts1.centro_custo_m, in modo 1 only.
                dts1.centro_custo_m.Columns.Add("descricao", typeof(string));
                co_07_17 = this;
                // Scales the design size by the ratio of the current auto-scale dimensions to the
                // design ones of 6 by 13; with 7 by 15 the form becomes 747*7/6 = 871 by 455*15/13
                // = 525, using integer division.
                this.Size = new Size(747 * (int)CurrentAutoScaleDimensions.Width / 6, 455 * (int)CurrentAutoScaleDimensions.Height / 13);
                toolStrip1.Visible = true;
                 
               
                // The result is discarded; the call ends pending grid and binding edits and sums
                // dtCentros as it stands at this point.
                TotalCentro();                
            }
            else
            {
                // Read-only layout: the editing controls, the totals and the header panel are
                // hidden, and only the summary grid shows, moved to the top-left corner.
                lblCentro.Visible = false;
                pnCentroFechado.Visible = true;
                btnLocCentro.Visible = false;
                tvCentro.Visible = false;
                pnTotais.Visible = false;
                gridCentros.Visible = false;
                this.Size = new Size(650 * (int)CurrentAutoScaleDimensions.Width / 6, 240 * (int)CurrentAutoScaleDimensions.Height / 13);
                painelGradiente_Controles.Visible = false;
                toolStrip1.Visible = false;
                pnCentroFechado.Top = 10;
                // Fills the summary from the open Ns_05_00 instance whatever Chamado says, adding
                // any columns dtCentroFechado lacks.
                dtCentroFechado.Merge(Ns_05_00.ns_05_00.dtCentroFinal, true, MissingSchemaAction.Add);                
            }
            gridCentros.Enabled = true;

            // The expense label's Tag holds the account id that tvCentro_NodeMouseDoubleClick
            // stores as auxiliar_conta on new rows, and lblTotalNota is parsed back as a number by
            // the remainder and limit checks. Any other Chamado leaves both labels at their
            // designer values.
            if (Chamado == "Ns_05_00")
            {

                lblDespesa.Text = Ns_05_00.ns_05_00.combDespesa.Text;
                lblDespesa.Tag = Ns_05_00.ns_05_00.combDespesa.SelectedValue.ToString();
                lblTotalNota.Text = Ns_05_00.ns_05_00.txtValorLiquido.Text;
            }
            else if (Chamado == "Ns_06_00")
            {
                lblDespesa.Text = Ns_06_00.ns_06_00.Nome_Conta_Credito;
                lblDespesa.Tag = Ns_06_00.ns_06_00.Conta_Credito_vendas.ToString();
                lblTotalNota.Text = Ns_06_00.ns_06_00.txtValorLiquido.Text;
                
            }

            ns_05_02 = this;
            
        }
        #endregion

        #region Delegates
        /// <summary>
        /// delLoadCentros wraps monta_treeview_Centro for the Invoke in Co_07_17_Shown.
        /// </summary>
        private delegate void delLoadCentros();
        private delegate void delLoadDespesa();
        #endregion


        private void Co_07_17_Shown(object sender, EventArgs e)
        {

         
            // Invoke from the form's own thread runs monta_treeview_Centro synchronously, so the
            // tree is complete before it is enabled.
            delLoadCentros dc = monta_treeview_Centro;
            Invoke(dc);
          
            tvCentro.Enabled = true;
            // The caller merges its split into dtCentros after the constructor, so the totals that
            // Save checks are computed here.
            lblTotalCentro.Text = TotalCentro();
            // Both labels are parsed in the current culture; a note of 1500 with 1200 allocated
            // shows 300,00 under a comma-decimal culture.
            lblRestoCentro.Text = (Convert.ToDouble(lblTotalNota.Text) - Convert.ToDouble(lblTotalCentro.Text)).ToString("n2");
        }

        #region Métodos

        /// <summary>
        /// Loads the company's centro_custo rows with situacao 0 and rebuilds tvCentro in three
        /// passes: row 0 as the root, rows whose filho is the root's record_id as its children,
        /// then the remaining rows attached by Buscar under any node tagged with their filho. A row
        /// whose parent node is not yet in the tree when its turn comes gets no node.
        /// </summary>
        public void monta_treeview_Centro()
        {
            // This local shadows the ConsultaSQL field for the reads; the save below goes through
            // this.ConsultaSQL.
            comandos_sql ConsultaSQL = new comandos_sql();

            // Cleared first so the merge does not stack onto a previous load.
            dts1.centro_custo.Rows.Clear();
            dts1.centro_custo.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM centro_custo WHERE (empresa_id=" + Empresa.ToString() + ") AND situacao = 0 ORDER BY  " + ordem).Tables[0], true, MissingSchemaAction.Add);
            // With no cost centers for the company, a single root row PRESIDENCIA with auxiliar 1
            // and filho 0 is created and saved, so the tree has a row 0 to build from.
            if (dts1.centro_custo.Rows.Count == 0)
            {
                centro_custoBindingSource.AddNew();
                ((DataRowView)centro_custoBindingSource.Current)["empresa_id"] = Empresa;
                ((DataRowView)centro_custoBindingSource.Current)["auxiliar"] = 1;
                ((DataRowView)centro_custoBindingSource.Current)["grupo"] = 0;
                ((DataRowView)centro_custoBindingSource.Current)["sequencia"] = 1;
                ((DataRowView)centro_custoBindingSource.Current)["filho"] = 0;
                ((DataRowView)centro_custoBindingSource.Current)["descricao"] = "PRESIDENCIA";
                centro_custoBindingSource.EndEdit();
                // Writes the pending insert; a positive return counts as success, and the table is
                // then reloaded ordered by filho and sequencia only.
                Int64 ret = this.ConsultaSQL.RetornaUpdate(sqlPadrao_.UpdateCentroCusto(dts1.centro_custo));
                if (ret > 0)
                {
                    dts1.centro_custo.Rows.Clear();
                    dts1.centro_custo.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM centro_custo WHERE (empresa_id=" + Empresa.ToString() + ") AND situacao = 0 ORDER BY  filho,sequencia").Tables[0], true, MissingSchemaAction.Add);
                }
                else
                {
                    MessageBox.Show("Erro ao salvar dados", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ;


                }
            }
            // Row 0, first in the ORDER BY, becomes the root whatever its filho is.
            tvCentro.Nodes.Clear();
            nodeMestre = new TreeNode();
            nodeMestre.ForeColor = Color.Red;
            nodeMestre.Tag = dts1.centro_custo.Rows[0]["record_id"].ToString();
            nodeMestre.Name = dts1.centro_custo.Rows[0]["descricao"].ToString();
            nodeMestre.NodeFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            nodeMestre.Text = dts1.centro_custo.Rows[0]["auxiliar"].ToString() + " - " + dts1.centro_custo.Rows[0]["descricao"].ToString() + "    ";
            tvCentro.Nodes.Add(nodeMestre);
            // Direct children are matched by comparing filho with the root's record_id as strings.
            var verificador = dts1.centro_custo.Rows[0]["record_id"].ToString();
            for (var j = 0; j < dts1.centro_custo.Rows.Count; j++)
            {
                if (verificador == dts1.centro_custo.Rows[j]["filho"].ToString())
                {
                    nodeItem = new TreeNode();
                    nodeItem.Name = dts1.centro_custo.Rows[j]["descricao"].ToString();
                    nodeItem.Tag = dts1.centro_custo.Rows[j]["record_id"].ToString();
                    nodeItem.NodeFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    nodeItem.Text = dts1.centro_custo.Rows[j]["auxiliar"].ToString() + " - " + dts1.centro_custo.Rows[j]["descricao"].ToString() + "    ";
                    nodeItem.ForeColor = Color.Navy;
                    tvCentro.Nodes[nodeMestre.Index].Nodes.Add(nodeItem);


                }
            }
            // Rows that are neither the root's children nor filho 0 are grafted here; rows with
            // filho 0 other than the root get no node.
            for (i = 0; i < dts1.centro_custo.Rows.Count; i++)
            {
                if (dts1.centro_custo[i]["filho"].ToString() != dts1.centro_custo.Rows[0]["record_id"].ToString() && (Int32)dts1.centro_custo[i]["filho"] != 0)
                {
                    Buscar(dts1.centro_custo[i]["filho"].ToString(), dts1.centro_custo[i]["descricao"].ToString(), dts1.centro_custo[i]["record_id"].ToString(), this.tvCentro.Nodes);
                }

            }
        }

        /// <summary>
        /// Depth-first search of treeview for nodes whose Tag equals valorProcurado; each match
        /// gets a new RoyalBlue child tagged componente and named nome, with its text taken from
        /// centro_custo row i. Every match gets its own copy, and any exception while adding is
        /// swallowed.
        /// </summary>
        private void Buscar(string valorProcurado, string nome, string componente, TreeNodeCollection treeview)
        {
            int x = 0;

            foreach (TreeNode node in treeview)
            {
                // Children are searched before the node itself is tested, so the node added to a
                // match is not walked by this call.
                Buscar(valorProcurado, nome, componente, treeview[x].Nodes);

                // node and treeview[x] are the same node, because x follows the foreach position.
                if (node.Tag.ToString() == valorProcurado)  //encontrou o nó pai
                {
                    try
                    {
                        nodeItem = new TreeNode();
                        nodeItem.Name = nome;
                        nodeItem.Tag = componente;
                        nodeItem.NodeFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        nodeItem.Text = dts1.centro_custo[i]["auxiliar"].ToString() + " - " + dts1.centro_custo[i]["descricao"].ToString() + "    ";
                        nodeItem.ForeColor = Color.RoyalBlue;
                        treeview[x].Nodes.Add(nodeItem);
                    }
                    catch
                    {
                    }
                }
                x++;
            }
           
        }
        /// <summary>
        /// Same search as Buscar, except that the new node's text comes from the record_id and
        /// descricao of dts4.plano row j and the node is kept in nodeItem2.
        /// </summary>
        private void Buscar2(string valorProcurado, string nome, string componente, TreeNodeCollection treeview)
        {
            int x = 0;

            foreach (TreeNode node in treeview)
            {
                Buscar2(valorProcurado, nome, componente, treeview[x].Nodes);

                if (node.Tag.ToString() == valorProcurado)  //encontrou o nó pai
                {
                    try
                    {
                        nodeItem2 = new TreeNode();
                        nodeItem2.Name = nome;
                        nodeItem2.Tag = componente;
                        nodeItem2.NodeFont = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        nodeItem2.Text = dts4.plano[j]["record_id"].ToString() + " - " + dts4.plano[j]["descricao"].ToString() + "    ";
                        nodeItem2.ForeColor = Color.RoyalBlue;
                        treeview[x].Nodes.Add(nodeItem2);
                    }
                    catch
                    {
                    }
                }
                x++;
            }
          
        }

        /// <summary>
        /// The node Tag minus ultimoauxiliar is the contas record_id; with ultimoauxiliar 1000 and
        /// a Tag of 1025, record 25 is looked up. If centers are already split, Yes moves them to
        /// the new account and No deletes them, before the current item is switched.
        /// </summary>
        private void tvDespesas_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int codigo = Convert.ToInt32(e.Node.Tag.ToString()) - ultimoauxiliar;
            DataRow[] rows = dts1.contas.Select("record_id=" + codigo);


            pnLocalizar.Visible = false;
            if (rows.Length != 0)
            {
                string marca = rows[0]["descricao"].ToString();
                string auxiliar = rows[0]["auxiliar"].ToString();


                if (bsCentros.Count > 0)
                {
                    if (DialogResult.Yes == MessageBox.Show("Já existem centros de custo para esta despesa, se clicar sim os centros serão modificados para a despesa escolhida, se clicar não os centros serão removidos.", "Alterar despesa?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Only rows whose auxiliar_conta equals the item's current aux_despesa are
                        // touched.
                        for (int i = 0; i < dtCentros.Rows.Count; i++)
                        {
                            if (dtCentros.Rows[i]["auxiliar_conta"].ToString() == ((DataRowView)bsItens.Current)["aux_despesa"].ToString())
                                dtCentros.Rows[i]["auxiliar_conta"] = auxiliar;
                        }
                    }
                    else {
                        for (int i = 0; i < dtCentros.Rows.Count; i++)
                        {
                            if (dtCentros.Rows[i]["auxiliar_conta"].ToString() == ((DataRowView)bsItens.Current)["aux_despesa"].ToString())
                                dtCentros.Rows[i].Delete();
                        }
                    }
                    ((DataRowView)bsItens.Current)["aux_despesa"] = auxiliar;
                    ((DataRowView)bsItens.Current)["marca"] = marca;
                    // Re-applies the grid filter and the totals for the changed account.
                    bsItens_CurrentChanged(new object(), new EventArgs());
                    gridCentros.Tamanho();
                }
                // Tags below ultimoauxiliar are group heads and get the refusal message; otherwise
                // the item takes the account, and despesa takes at most the first 20 characters of
                // its description.
                if (Convert.ToInt32(e.Node.Tag.ToString()) < ultimoauxiliar)
                {

                    MessageBox.Show("Não é permitido lançamento na cabeça de grupo !!!", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ((DataRowView)bsItens.Current)["aux_despesa"] = auxiliar;

                    ((DataRowView)bsItens.Current)["despesa"] = marca.Length > 20 ? marca.Substring(0, 20) : marca;

                                      

                    bsItens_CurrentChanged(new object(), new EventArgs());
                    bsItens.EndEdit();
                    gridCentros.Tamanho();


                }

            }

        }

        /// <summary>
        /// Adds the double-clicked cost center to dtCentros with the unallocated remainder as its
        /// value, unless that center's auxiliar is already there or nothing remains.
        /// </summary>
        private void tvCentro_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
            
        {
            // Commits a value still being typed so that it counts in the duplicate and total
            // checks.
            gridCentros.EndEdit();
            DataRow[] rows = dts1.centro_custo.Select("record_id=" + e.Node.Tag?.ToString());
            // The duplicate check spans all dtCentros rows, not just those of the current expense
            // account.
            DataRow[] row = dtCentros.Select("auxiliar=" + rows[0]["auxiliar"]?.ToString());
            if (row.Length == 0)
            {
                double valorTotal = Convert.ToDouble(lblTotalNota.Text);
                double TotalCentros = Convert.ToDouble(TotalCentro());           

                // Example: a note of 1000,00 with 650,00 allocated adds the center with 350,00; at
                // 1000,00 allocated the completion message shows instead.
                if (TotalCentros < valorTotal)
                {
                    // With Modo at 2, grid33_CellValidating does nothing while the grid takes the
                    // new row.
                    Modo = 2;
                    DataRowView novo = (DataRowView)bsCentros.AddNew();
                    Modo = 1;
                    // The row AddNew returns, ended as such: under Mono bsCentros.Current may stay on row 0.
                    novo["auxiliar_conta"] = lblDespesa.Tag;
                    novo["auxiliar"] = rows[0]["auxiliar"].ToString();
                    novo["descricao"] = rows[0]["descricao"].ToString();
                    novo["valor"] = (valorTotal - TotalCentros);
                    novo.EndEdit();
                    gridCentros.EndEdit();
                    // Totals are refreshed after the new row is committed so that its value is
                    // included.
                    lblTotalCentro.Text = TotalCentro();
                    lblRestoCentro.Text = (Convert.ToDouble(valorTotal) - Convert.ToDouble(lblTotalCentro.Text)).ToString("n2");
                    gridCentros.Tamanho();

                }
                else
                    MessageBox.Show("O valor dos centros já foi completado!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                MessageBox.Show("Este centro de custo já foi incluído!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Clicking the remove image deletes the clicked row, which the click has made current in
        /// bsCentros, and refreshes the totals; the grid is resized after any click.
        /// </summary>
        private void grid33_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colRemoveCentro.Index)
            {
                bsCentros.RemoveCurrent();
                bsCentros.EndEdit();                

                lblTotalCentro.Text = TotalCentro();
                lblRestoCentro.Text = (Convert.ToDouble(lblTotalNota.Text) - Convert.ToDouble(lblTotalCentro.Text)).ToString("n2");


            }
            gridCentros.Tamanho();


        }

        /// <summary>
        /// This runs only in modo 1. When the value or remove cell is validated, a blank value
        /// becomes "0", and a value of 0 is filled with the remainder. If the allocated sum then
        /// goes over the total, the edit is cancelled and the value cell is reset to 0.
        /// </summary>
        private void grid33_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (Modo == 1)
            {
                // Under Mono the EndEdit calls below raise CellValidating again; Modo 2, as around
                // AddNew, keeps that nested call out.
                Modo = 2;
                try
                {
                // These checks run only for the value and remove columns; the colValDespesa check
                // below runs for any column.
                if (e.ColumnIndex == colRemoveCentro.Index || e.ColumnIndex == colValorCentro.Index)
                {
                    gridCentros.EndEdit();
                    // The note total is rounded to cents before the comparison.
                    double TotalNota = Math.Round(Convert.ToDouble(lblTotalNota.Text),2);
                    double TotalCentros = Convert.ToDouble(TotalCentro());
                    // A blank cell becomes "0" so that the conversion below does not fail.
                    gridCentros.CurrentRow.Cells["colValorCentro"].Value = string.IsNullOrEmpty(gridCentros.CurrentRow.Cells["colValorCentro"].Value.ToString()) ? "0" : gridCentros.CurrentRow.Cells["colValorCentro"].Value.ToString();
                    // Example: with a note of 1000,00 and TotalCentros of 700,00 after a zero
                    // entry, the cell is filled with 300,00.
                    if (Convert.ToDouble(gridCentros.CurrentRow.Cells["colValorCentro"].Value) == 0)
                        gridCentros.CurrentRow.Cells["colValorCentro"].Value = TotalNota - TotalCentros;

                    gridCentros.EndEdit();



                    // TotalCentros was read after the EndEdit above committed the typed value, and
                    // before an empty or zero cell was filled with what was left, which cannot go over.
                    if (TotalNota < TotalCentros)
                    {
                        // Cells[1] is colValorCentro, the grid's second column.
                        e.Cancel = true;
                        gridCentros.CurrentRow.Cells[1].Value = 0;
                        MessageBox.Show("Valor ultrapassa o valor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    lblTotalCentro.Text = TotalCentro();
                    lblRestoCentro.Text = (Convert.ToDouble(lblTotalNota.Text) - Convert.ToDouble(lblTotalCentro.Text)).ToString("N2");


                }
                // When colValDespesa cannot be read, for example with no current item, the empty
                // catch leaves the cell as it is.
                try
                {
                    if (string.IsNullOrEmpty(((DataRowView)bsItens.Current)["colValDespesa"].ToString()))
                    {
                        gridCentros.CurrentRow.Cells["colValorCentro"].Value = 0;
                        gridCentros.EndEdit();
                    }
                }
                catch
                {

                }
                }
                finally
                {
                    // Restored even when a conversion throws, so that validation works on the next
                    // cell.
                    Modo = 1;
                }
            }


        }

        /// <summary>
        /// Sums valor over the live dtCentros rows that carry an auxiliar_conta, each rounded to
        /// cents as a decimal, and returns the sum as n2 text for the labels. It reads the table,
        /// not bsCentros, so the filter set in bsItens_CurrentChanged does not narrow it.
        /// </summary>
        public string TotalCentro()  
        {
            // Pending edits are committed first so that a value still in the editing cell is
            // summed.
            gridCentros.EndEdit();
            bsCentros.EndEdit();

            decimal total;
            total = 0;
            for (int i = 0; i < dtCentros.Rows.Count; i++)
            {
                // Deleted and detached rows are skipped; reading the fields of a deleted row would
                // throw.
                if (dtCentros.Rows[i].RowState != DataRowState.Deleted)
                {
                    if (dtCentros.Rows[i].RowState != DataRowState.Detached)
                    {
                        if (!string.IsNullOrEmpty(dtCentros.Rows[i]["auxiliar_conta"].ToString()))
                        {
                            // Decimal Math.Round rounds halves to even, so 0,125 becomes 0,12 and
                            // 0,135 becomes 0,14; a blank valor counts as 0.
                            total += string.IsNullOrEmpty(dtCentros.Rows[i]["valor"].ToString()) ? 0 : Math.Round(Convert.ToDecimal(dtCentros.Rows[i]["valor"]),2);
                        }
                    }
                }
            }
            
            return total.ToString("n2");
        }

        /// <summary>
        /// Points the centers grid at the current item's expense account and refreshes its totals.
        /// </summary>
        private void bsItens_CurrentChanged(object sender, EventArgs e)
        {
            if (bsItens.Count > 0)
            {
                // An item with no aux_despesa leaves the grid, the filter and the labels
                // unchanged.
                if (string.IsNullOrEmpty(((DataRowView)bsItens.Current)["aux_despesa"].ToString()))
                    return;
                tvCentro.Enabled = true;
                gridCentros.Enabled = true;
                gridCentros.Tamanho();
                lblCentro.Text = "Selecione centro(s) de custo: Imposto: " + ((DataRowView)bsItens.Current)["tipo_imposto"].ToString();
                // bsCentros shows only rows whose auxiliar_conta matches; dtCentros keeps the
                // others.
                bsCentros.Filter = "auxiliar_conta = " + ((DataRowView)bsItens.Current)["aux_despesa"];
                            
                
                // aux_despesa 0 disables the tree and the grid and sets both totals to 0,00.
                if (((DataRowView)bsItens.Current)["aux_despesa"].ToString() == "0")
                {
                    tvCentro.Enabled = false;
                    gridCentros.Enabled = false;
                    gridCentros.Tamanho();
                    lblCentro.Text = "Selecione primeiro a despesa do Produto: " + ((DataRowView)bsItens.Current)["tipo_imposto"].ToString();

                    lblTotalCentro.Text ="0,00";
                    lblRestoCentro.Text ="0,00";

                }
                else lblTotalCentro.Text = TotalCentro();

                gridCentros.Tamanho();
            }

        }

        /// <summary>
        /// Refuses to save while the remainder label is not exactly zero; otherwise it replaces the
        /// caller's dtCentroCusto rows with dtCentros and closes the form.
        /// </summary>
        private void tbrSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: a note of 1000,00 with 999,99 allocated leaves 0,01 and blocks the
                // save.
                if (Convert.ToDecimal(lblRestoCentro.Text) != 0)
                {
                    MessageBox.Show("O centro de custo não está completo. É necessário lançar " + lblRestoCentro.Text + ".", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Any Chamado other than Ns_05_00, including an empty one, writes to Ns_06_00.
                if (Chamado == "Ns_05_00")
                {

                    // Clearing before the Merge leaves the caller with this split only, not this
                    // split added to an earlier one.
                    Ns_05_00.ns_05_00.dtCentroCusto.Rows.Clear();
                    Ns_05_00.ns_05_00.dtCentroCusto.Merge(dtCentros);

                }
                else
                {
                    Ns_06_00.ns_06_00.dtCentroCusto.Rows.Clear();
                    Ns_06_00.ns_06_00.dtCentroCusto.Merge(dtCentros);

                }

                this.Close();
            }
            catch (Exception ex) {

                MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Groups dtCentrosFinal by despesa into dtCentroFechado, one row per distinct value with
        /// valor and quantidade summed.
        /// </summary>
        public void TotalFinalDespesas() {

            dtCentroFechado.Rows.Clear();
            double TotalDespesa = 0;
            double total = 0;

            // Distinct over DataRows compares references and keeps every row; the Distinct over
            // the selected strings in the foreach is what removes repeats.
            var Total = from despesa in dtCentrosFinal.AsEnumerable().AsQueryable().Distinct()
                        select despesa["despesa"].ToString();

            foreach (string col in Total.Distinct()) {

                // Each key's rows are fetched again with a filter that puts the value in single
                // quotes.
                DataRow[] rows = dtCentrosFinal.Select("despesa = '" + col + "'");
                TotalDespesa = 0;
                total = 0;
                foreach (DataRow drr in rows)
                {
                    TotalDespesa += Convert.ToDouble(drr["valor"]);
                    total += Convert.ToDouble(drr["quantidade"]);
                }
                DataRow dr = dtCentroFechado.NewRow();
                dr["despesa"] = col;
                dr["valor"] = TotalDespesa;
                dr["quantidade"] = total;
                dtCentroFechado.Rows.Add(dr);

            }
        
        }

        /// <summary>
        /// Same grouping as TotalFinalDespesas, keyed by centro instead of despesa.
        /// </summary>
        public void TotalFinalCentros()
        {
            dtCentroFechado.Rows.Clear();
            double TotalDespesa = 0;
            double total = 0;

            var Total = from centro in dtCentrosFinal.AsEnumerable().AsQueryable().Distinct()
                        select centro["centro"].ToString();

            foreach (string col in Total.Distinct())
            {
                TotalDespesa = 0;
                total = 0;
                DataRow[] rows = dtCentrosFinal.Select("centro = '" + col + "'");
                foreach (DataRow drr in rows)
                {
                    TotalDespesa += Convert.ToDouble(drr["valor"]);
                    total += Convert.ToDouble(drr["quantidade"]);
                }
                DataRow dr = dtCentroFechado.NewRow();
                dr["centro"] = col;
                dr["valor"] = TotalDespesa;
                dr["quantidade"] = total;
                dtCentroFechado.Rows.Add(dr);

            }
        }
        #endregion

        /// <summary>
        /// Commits the current item's pending edit into dtLancaImpostos when a cell of that grid is
        /// validated.
        /// </summary>
        private void grid31_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bsItens.EndEdit();
        }

        /// <summary>
        /// Hooks grid33_KeyPress to the text box the grid uses for editing, so keys typed into a
        /// cell are filtered too.
        /// </summary>
        private void grid33_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
                e.Control.KeyPress += new KeyPressEventHandler(grid33_KeyPress);
        }
        /// <summary>
        /// Limits typing in the value column to digits, backspace and a single decimal comma.
        /// </summary>
        private void grid33_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (gridCentros.CurrentCell != null && gridCentros.CurrentCell.ColumnIndex == colValorCentro.Index)
            {
                // Non-short-circuit & is used, so all three comparisons run; the result is the
                // same as with &&.
                if (!Char.IsNumber(e.KeyChar) & !(e.KeyChar == '\b')
                    & !(e.KeyChar == ','))
                    e.Handled = true;

                // pos stays 0 when the edited text is exactly 0,00, which blocks the comma there;
                // otherwise it is the comma's position or -1. Example: 12 allows a comma, while
                // 12,5 and 0,00 block it.
                int pos = 0;
                if (gridCentros.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                    pos = gridCentros.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');

                if ((e.KeyChar == ',') & (pos > -1))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// A value the grid cannot convert is replaced by 0 and committed; exceptions while doing
        /// so are ignored.
        /// </summary>
        private void grid33_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == colValorCentro.Index)
                {
                    gridCentros.CurrentRow.Cells["colValorCentro"].Value = 0;
                    gridCentros.EndEdit();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Locate box for the cost-center tree: when the text changes, the matches are rebuilt and
        /// the next one is selected and highlighted.
        /// </summary>
        private void txtLoc_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text does nothing.
            if (!string.IsNullOrEmpty(txtLoc.Text.Trim()))
            {
                if (string.IsNullOrEmpty(txtLoc.Text))
                {
                    return;
                }

                // A new text resets the match list and the index, and SearchNodes2 walks the whole
                // tree from its first root, which also clears earlier highlights.
                if (LastSearchText2 != txtLoc.Text)
                {
                    CurrentNodeMatches2.Clear();
                    LastSearchText2 = txtLoc.Text;
                    LastNodeIndex2 = 0;
                    SearchNodes2(txtLoc.Text, tvCentro.Nodes[0]);
                }
                // The bounds check makes going past the last match do nothing.
                if (LastNodeIndex2 >= 0 && CurrentNodeMatches2.Count > 0 && LastNodeIndex2 < CurrentNodeMatches2.Count)
                {
                    TreeNode selectNode = CurrentNodeMatches2[LastNodeIndex2];
                    LastNodeIndex2++;
                    tvCentro.SelectedNode = selectNode;
                    tvCentro.SelectedNode.Expand();
                    tvCentro.SelectedNode.BackColor = Color.Yellow;                    
                    // The tree gets focus briefly so the selection shows, then focus and the caret
                    // return to the end of txtLoc so typing can go on.
                    tvCentro.Select();
                    txtLoc.Focus();
                    txtLoc.SelectionStart = txtLoc.Text.Length;

                }
            }
        }

        private void rbProdutos_Click(object sender, EventArgs e)
        {
            
        }

        private void Co_07_17_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

      

        private void picFechaLocalizar_Click(object sender, EventArgs e)
        {
            pnLocalizar.Visible = false;
        }

        /// <summary>
        /// Pre-order walk from StartNode across its following siblings and, recursively, their
        /// children. Each visited node gets a white background and is added to CurrentNodeMatches
        /// when its text contains SearchText, compared by lower-casing both.
        /// </summary>
        private void SearchNodes(string SearchText, TreeNode StartNode)
        {
            TreeNode node = StartNode;
            while (node != null)
            {
                node.BackColor = System.Drawing.Color.White;
                if (node.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    CurrentNodeMatches.Add(node);

                }
                if (node.Nodes.Count != 0)
                    SearchNodes(SearchText, node.Nodes[0]);
                node = node.NextNode;
            }
        }
        /// <summary>
        /// Same walk as SearchNodes, filling CurrentNodeMatches2 for txtLoc_TextChanged.
        /// </summary>
        private void SearchNodes2(string SearchText, TreeNode StartNode)
        {
            TreeNode node = StartNode;
            while (node != null)
            {
                node.BackColor = System.Drawing.Color.White;
                if (node.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    CurrentNodeMatches2.Add(node);

                }
                if (node.Nodes.Count != 0)
                    SearchNodes2(SearchText, node.Nodes[0]);
                node = node.NextNode;
            }
        }

        /// <summary>
        /// Opens the locate panel with its right edge on the tree's right edge; with the designer
        /// sizes its left is 25+339-172 = 192. Any TextChanged raised by the clear finds empty text
        /// and does nothing.
        /// </summary>
        private void btnLocCentro_Click(object sender, EventArgs e)
        {
            pnLocalizar.Visible = true;
            pnLocalizar.Location = new Point(tvCentro.Left + tvCentro.Width - pnLocalizar.Width,tvCentro.Top + 20);
            pnLocalizar.BringToFront();
            txtLoc.Clear();
            txtLoc.Focus();
            tipo_busca = 1;
        }

        /// <summary>
        /// Copies the first item's expense account and name onto every row of dtLancaImpostos; if
        /// the first item has an empty name, a message shows instead.
        /// </summary>
        private void btnClonaDespesas_Click(object sender, EventArgs e)
        {
            string auxiliar = dtLancaImpostos.Rows[0]["aux_despesa"].ToString();
            string descricao = dtLancaImpostos.Rows[0]["despesa"].ToString();
            if (!string.IsNullOrEmpty(descricao))
            {
                for (int i = 0; i < dtLancaImpostos.Rows.Count; i++)
                {
                    dtLancaImpostos.Rows[i]["aux_despesa"] = auxiliar;
                    dtLancaImpostos.Rows[i]["despesa"] = descricao;
                }
            }
            else
            {
                MessageBox.Show("Selecione ao menos uma despesa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Applies the first dtCentros row's cost center to every item. An item with no dtCentros
        /// row matching its item and tipo_imposto gets a new row carrying its value and expense
        /// account, and a matching row has its center replaced.
        /// </summary>
        private void btnClonaCentros_Click(object sender, EventArgs e)
        {
            if (dtCentros.Rows.Count > 0)
            {
                string descricao = dtCentros.Rows[0]["descricao"].ToString();
                string auxiliar = dtCentros.Rows[0]["auxiliar"].ToString();
                for (int i = 0; i < dtLancaImpostos.Rows.Count; i++)
                {
                    // item is compared unquoted, as a number, and tipo_imposto as quoted text.
                    DataRow[] row = dtCentros.Select("item = " + dtLancaImpostos.Rows[i]["item"]?.ToString() + " AND tipo_imposto = '" + dtLancaImpostos.Rows[i]["tipo_imposto"]?.ToString() + "'");
                    if (row.Length == 0)
                    {

                        DataRow dr = dtCentros.NewRow();
                        dr["descricao"] = descricao;
                        dr["valor"] = dtLancaImpostos.Rows[i]["valor"];
                        dr["auxiliar"] = auxiliar;
                        dr["auxiliar_conta"] = dtLancaImpostos.Rows[i]["aux_despesa"];
                        dr["tipo_imposto"] = dtLancaImpostos.Rows[i]["tipo_imposto"];
                    dtCentros.Rows.Add(dr);
                    }
                    else {
                        row[0]["descricao"] = descricao;
                        row[0]["auxiliar"] = auxiliar;
                    }
                }
            }
            else
            {
                MessageBox.Show("Selecione pelo menos um centro para que ele seja clonado!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region designer
        /// <summary>
        /// Disposes the components container, which holds the binding sources, the tooltip and the
        /// locate panel, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and data bindings: gridCentros shows dtCentros through bsCentros,
        /// gridCentroFechado shows dtCentroFechado through bsCentroFechado, bsItens wraps
        /// dtLancaImpostos, and centro_custoBindingSource wraps dts1.centro_custo. It also wires
        /// the tree, grid, save and locate events and the form's Shown and FormClosed events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_05_02));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.tvCentro = new System.Windows.Forms.TreeView();
            this.gridCentros = new Meus_Controles.Grid3();
            this.descricaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorCentro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auxiliarDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auxiliarcontaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemoveCentro = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbrSalvar = new System.Windows.Forms.ToolStripButton();
            this.lblCentro = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalNota = new System.Windows.Forms.Label();
            this.lblDespesa = new System.Windows.Forms.Label();
            this.lblTotalCentro = new System.Windows.Forms.Label();
            this.pnTotais = new System.Windows.Forms.Panel();
            this.lblRestoCentro = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bsItens = new System.Windows.Forms.BindingSource(this.components);
            this.ds2 = new System.Data.DataSet();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn63 = new System.Data.DataColumn();
            this.dataColumn64 = new System.Data.DataColumn();
            this.dtLancaImpostos = new System.Data.DataTable();
            this.dataColumn74 = new System.Data.DataColumn();
            this.dataColumn75 = new System.Data.DataColumn();
            this.dataColumn76 = new System.Data.DataColumn();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataColumn78 = new System.Data.DataColumn();
            this.dataColumn79 = new System.Data.DataColumn();
            this.dataColumn80 = new System.Data.DataColumn();
            this.dataColumn81 = new System.Data.DataColumn();
            this.dataColumn82 = new System.Data.DataColumn();
            this.ds = new System.Data.DataSet();
            this.dtCentros = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dtCentroFechado = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.bsCentros = new System.Windows.Forms.BindingSource(this.components);
            this.bsCentroFechado = new System.Windows.Forms.BindingSource(this.components);
            this.pnLocalizar = new Meus_Controles.PainelGradiente(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtLoc = new Meus_Controles.TextBox_global();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picFechaLocalizar = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLocCentro = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dts4 = new dataset.dts4();
            this.dts1 = new dataset.dts1();
            this.centro_custoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnCentroFechado = new System.Windows.Forms.Panel();
            this.gridCentroFechado = new Meus_Controles.Grid3();
            this.ColFinalCentro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFinalValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.painelGradiente_Controles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentros)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnTotais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLancaImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentroFechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentroFechado)).BeginInit();
            this.pnLocalizar.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFechaLocalizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLocCentro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centro_custoBindingSource)).BeginInit();
            this.pnCentroFechado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentroFechado)).BeginInit();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("painelGradiente_Controles.BackgroundImage")));
            this.painelGradiente_Controles.CorFim = System.Drawing.Color.DodgerBlue;
            this.painelGradiente_Controles.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente_Controles.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente_Controles.Size = new System.Drawing.Size(718, 38);
            // 
            // pictureBox_helpControles
            // 
            this.pictureBox_helpControles.Location = new System.Drawing.Point(332, -10);
            this.pictureBox_helpControles.Visible = false;
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(218, 18);
            this.label_Controles.Text = "DESPESAS E CENTROS DE CUSTO";
            // 
            // checkBox_controles
            // 
            this.checkBox_controles.Location = new System.Drawing.Point(277, -1);
            this.checkBox_controles.Visible = false;
            // 
            // tvCentro
            // 
            this.tvCentro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvCentro.Enabled = false;
            this.tvCentro.Location = new System.Drawing.Point(25, 84);
            this.tvCentro.Name = "tvCentro";
            this.tvCentro.Size = new System.Drawing.Size(339, 229);
            this.tvCentro.TabIndex = 4;
            this.tvCentro.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvCentro_NodeMouseDoubleClick);
            // 
            // gridCentros
            // 
            this.gridCentros.AllowUserToAddRows = false;
            this.gridCentros.AllowUserToDeleteRows = false;
            this.gridCentros.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.gridCentros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCentros.AutoGenerateColumns = false;
            this.gridCentros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCentros.BackgroundColor = System.Drawing.Color.White;
            this.gridCentros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCentros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridCentros.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridCentros.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridCentros.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridCentros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCentros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descricaoDataGridViewTextBoxColumn,
            this.colValorCentro,
            this.auxiliarDataGridViewTextBoxColumn,
            this.auxiliarcontaDataGridViewTextBoxColumn1,
            this.colRemoveCentro});
            this.gridCentros.colunas_decimais = null;
            this.gridCentros.colunas_numerico = null;
            this.gridCentros.DataSource = this.bsCentros;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCentros.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridCentros.Enabled = false;
            this.gridCentros.EnableHeadersVisualStyles = false;
            this.gridCentros.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridCentros.Location = new System.Drawing.Point(370, 84);
            this.gridCentros.Max_de_linhas = 5;
            this.gridCentros.Name = "gridCentros";
            this.gridCentros.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridCentros.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentros.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridCentros.RowHeadersWidth = 23;
            this.gridCentros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridCentros.Size = new System.Drawing.Size(335, 129);
            this.gridCentros.TabIndex = 9;
            this.gridCentros.texto_maiusculo = true;
            this.gridCentros.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid33_CellContentClick);
            this.gridCentros.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid33_CellValidating);
            this.gridCentros.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid33_DataError);
            this.gridCentros.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid33_EditingControlShowing);
            this.gridCentros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid33_KeyPress);
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "descricao";
            this.descricaoDataGridViewTextBoxColumn.FillWeight = 200F;
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Centro";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colValorCentro
            // 
            this.colValorCentro.DataPropertyName = "valor";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.colValorCentro.DefaultCellStyle = dataGridViewCellStyle5;
            this.colValorCentro.HeaderText = "Valor";
            this.colValorCentro.Name = "colValorCentro";
            // 
            // auxiliarDataGridViewTextBoxColumn
            // 
            this.auxiliarDataGridViewTextBoxColumn.DataPropertyName = "auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.HeaderText = "auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.Name = "auxiliarDataGridViewTextBoxColumn";
            this.auxiliarDataGridViewTextBoxColumn.Visible = false;
            // 
            // auxiliarcontaDataGridViewTextBoxColumn1
            // 
            this.auxiliarcontaDataGridViewTextBoxColumn1.DataPropertyName = "auxiliar_conta";
            this.auxiliarcontaDataGridViewTextBoxColumn1.HeaderText = "auxiliar_conta";
            this.auxiliarcontaDataGridViewTextBoxColumn1.Name = "auxiliarcontaDataGridViewTextBoxColumn1";
            this.auxiliarcontaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // colRemoveCentro
            // 
            this.colRemoveCentro.FillWeight = 25F;
            this.colRemoveCentro.HeaderText = "";
            this.colRemoveCentro.Image = ((System.Drawing.Image)(resources.GetObject("colRemoveCentro.Image")));
            this.colRemoveCentro.Name = "colRemoveCentro";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrSalvar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 331);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(718, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbrSalvar
            // 
            this.tbrSalvar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrSalvar.ForeColor = System.Drawing.Color.Navy;
            this.tbrSalvar.Image = ((System.Drawing.Image)(resources.GetObject("tbrSalvar.Image")));
            this.tbrSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrSalvar.Name = "tbrSalvar";
            this.tbrSalvar.Size = new System.Drawing.Size(61, 22);
            this.tbrSalvar.Text = "Salvar";
            this.tbrSalvar.Click += new System.EventHandler(this.tbrSalvar_Click);
            // 
            // lblCentro
            // 
            this.lblCentro.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblCentro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCentro.ForeColor = System.Drawing.Color.White;
            this.lblCentro.Location = new System.Drawing.Point(12, 51);
            this.lblCentro.Name = "lblCentro";
            this.lblCentro.Size = new System.Drawing.Size(702, 30);
            this.lblCentro.TabIndex = 118;
            this.lblCentro.Text = "Centros de Custo";
            this.lblCentro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(5, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 123;
            this.label7.Text = "Total da Nota";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(5, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 122;
            this.label8.Text = "Despesa";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalNota
            // 
            this.lblTotalNota.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalNota.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNota.ForeColor = System.Drawing.Color.White;
            this.lblTotalNota.Location = new System.Drawing.Point(174, 33);
            this.lblTotalNota.Name = "lblTotalNota";
            this.lblTotalNota.Size = new System.Drawing.Size(132, 15);
            this.lblTotalNota.TabIndex = 121;
            this.lblTotalNota.Text = "0,00";
            this.lblTotalNota.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDespesa
            // 
            this.lblDespesa.BackColor = System.Drawing.Color.Transparent;
            this.lblDespesa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDespesa.ForeColor = System.Drawing.Color.White;
            this.lblDespesa.Location = new System.Drawing.Point(171, 12);
            this.lblDespesa.Name = "lblDespesa";
            this.lblDespesa.Size = new System.Drawing.Size(135, 15);
            this.lblDespesa.TabIndex = 121;
            this.lblDespesa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalCentro
            // 
            this.lblTotalCentro.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCentro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCentro.ForeColor = System.Drawing.Color.White;
            this.lblTotalCentro.Location = new System.Drawing.Point(174, 54);
            this.lblTotalCentro.Name = "lblTotalCentro";
            this.lblTotalCentro.Size = new System.Drawing.Size(132, 15);
            this.lblTotalCentro.TabIndex = 121;
            this.lblTotalCentro.Text = "0,00";
            this.lblTotalCentro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnTotais
            // 
            this.pnTotais.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.pnTotais.Controls.Add(this.label7);
            this.pnTotais.Controls.Add(this.lblRestoCentro);
            this.pnTotais.Controls.Add(this.lblTotalNota);
            this.pnTotais.Controls.Add(this.label8);
            this.pnTotais.Controls.Add(this.label9);
            this.pnTotais.Controls.Add(this.label6);
            this.pnTotais.Controls.Add(this.lblDespesa);
            this.pnTotais.Controls.Add(this.lblTotalCentro);
            this.pnTotais.Location = new System.Drawing.Point(369, 219);
            this.pnTotais.Name = "pnTotais";
            this.pnTotais.Size = new System.Drawing.Size(336, 94);
            this.pnTotais.TabIndex = 120;
            // 
            // lblRestoCentro
            // 
            this.lblRestoCentro.BackColor = System.Drawing.Color.Transparent;
            this.lblRestoCentro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestoCentro.ForeColor = System.Drawing.Color.White;
            this.lblRestoCentro.Location = new System.Drawing.Point(188, 75);
            this.lblRestoCentro.Name = "lblRestoCentro";
            this.lblRestoCentro.Size = new System.Drawing.Size(118, 15);
            this.lblRestoCentro.TabIndex = 127;
            this.lblRestoCentro.Text = "0,00";
            this.lblRestoCentro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(5, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 13);
            this.label9.TabIndex = 126;
            this.label9.Text = "Total Centro Restante:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(5, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 13);
            this.label6.TabIndex = 123;
            this.label6.Text = "Total Centro de Custo:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bsItens
            // 
            this.bsItens.DataSource = this.dtLancaImpostos;
            this.bsItens.CurrentChanged += new System.EventHandler(this.bsItens_CurrentChanged);
            // 
            // ds2
            // 
            this.ds2.DataSetName = "ds2";
            this.ds2.EnforceConstraints = false;
            this.ds2.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable4,
            this.dtLancaImpostos});
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn63,
            this.dataColumn64});
            this.dataTable4.TableName = "dtDespesa";
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "auxiliar";
            this.dataColumn63.DataType = typeof(long);
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "descricao";
            // 
            // dtLancaImpostos
            // 
            this.dtLancaImpostos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn74,
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78,
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn82});
            this.dtLancaImpostos.TableName = "dtLancaImpostos";
            // 
            // dataColumn74
            // 
            this.dataColumn74.ColumnName = "auxiliar";
            this.dataColumn74.DataType = typeof(long);
            // 
            // dataColumn75
            // 
            this.dataColumn75.ColumnName = "nome_conta";
            // 
            // dataColumn76
            // 
            this.dataColumn76.ColumnName = "diversos_id";
            this.dataColumn76.DataType = typeof(int);
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "nome_diversos";
            // 
            // dataColumn78
            // 
            this.dataColumn78.ColumnName = "valor";
            this.dataColumn78.DataType = typeof(double);
            // 
            // dataColumn79
            // 
            this.dataColumn79.ColumnName = "vencimento";
            this.dataColumn79.DataType = typeof(System.DateTime);
            // 
            // dataColumn80
            // 
            this.dataColumn80.ColumnName = "tipo_imposto";
            // 
            // dataColumn81
            // 
            this.dataColumn81.ColumnName = "aux_despesa";
            this.dataColumn81.DataType = typeof(long);
            // 
            // dataColumn82
            // 
            this.dataColumn82.ColumnName = "despesa";
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtCentros,
            this.dtCentroFechado});
            // 
            // dtCentros
            // 
            this.dtCentros.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn5});
            this.dtCentros.TableName = "dtCentros";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "descricao";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "valor";
            this.dataColumn11.DataType = typeof(double);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "auxiliar";
            this.dataColumn13.DataType = typeof(long);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "auxiliar_conta";
            this.dataColumn14.DataType = typeof(long);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "tipo_imposto";
            // 
            // dtCentroFechado
            // 
            this.dtCentroFechado.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn6});
            this.dtCentroFechado.TableName = "dtCentroFechado";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "centro";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "valor";
            this.dataColumn6.DataType = typeof(double);
            // 
            // bsCentros
            // 
            this.bsCentros.DataSource = this.dtCentros;
            // 
            // bsCentroFechado
            // 
            this.bsCentroFechado.DataSource = this.dtCentroFechado;
            // 
            // pnLocalizar
            // 
            this.pnLocalizar.BackColor = System.Drawing.Color.Gainsboro;
            this.pnLocalizar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnLocalizar.BackgroundImage")));
            this.pnLocalizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnLocalizar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnLocalizar.Controls.Add(this.label3);
            this.pnLocalizar.Controls.Add(this.txtLoc);
            this.pnLocalizar.Controls.Add(this.panel2);
            this.pnLocalizar.CorFim = System.Drawing.Color.Gainsboro;
            this.pnLocalizar.CorInicio = System.Drawing.Color.Gainsboro;
            this.pnLocalizar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnLocalizar.ForeColor = System.Drawing.Color.Navy;
            this.pnLocalizar.Location = new System.Drawing.Point(734, 84);
            this.pnLocalizar.Name = "pnLocalizar";
            this.pnLocalizar.Size = new System.Drawing.Size(172, 74);
            this.pnLocalizar.TabIndex = 1023;
            this.pnLocalizar.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(14, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 12);
            this.label3.TabIndex = 1027;
            this.label3.Text = "Digite o texto para localizar";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLoc
            // 
            this.txtLoc.BackColor = System.Drawing.Color.White;
            this.txtLoc.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtLoc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoc.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtLoc.Location = new System.Drawing.Point(16, 42);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(142, 21);
            this.txtLoc.TabIndex = 193;
            this.txtLoc.TextChanged += new System.EventHandler(this.txtLoc_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.picFechaLocalizar);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(170, 23);
            this.panel2.TabIndex = 190;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(2, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 203;
            this.pictureBox2.TabStop = false;
            // 
            // picFechaLocalizar
            // 
            this.picFechaLocalizar.BackColor = System.Drawing.Color.Transparent;
            this.picFechaLocalizar.Image = ((System.Drawing.Image)(resources.GetObject("picFechaLocalizar.Image")));
            this.picFechaLocalizar.Location = new System.Drawing.Point(153, 3);
            this.picFechaLocalizar.Name = "picFechaLocalizar";
            this.picFechaLocalizar.Size = new System.Drawing.Size(14, 15);
            this.picFechaLocalizar.TabIndex = 200;
            this.picFechaLocalizar.TabStop = false;
            this.picFechaLocalizar.Click += new System.EventHandler(this.picFechaLocalizar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Localizar";
            // 
            // btnLocCentro
            // 
            this.btnLocCentro.BackColor = System.Drawing.Color.Transparent;
            this.btnLocCentro.Image = ((System.Drawing.Image)(resources.GetObject("btnLocCentro.Image")));
            this.btnLocCentro.Location = new System.Drawing.Point(15, 57);
            this.btnLocCentro.Name = "btnLocCentro";
            this.btnLocCentro.Size = new System.Drawing.Size(20, 21);
            this.btnLocCentro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnLocCentro.TabIndex = 1024;
            this.btnLocCentro.TabStop = false;
            this.toolTip1.SetToolTip(this.btnLocCentro, "Localiza o centro de custo");
            this.btnLocCentro.Click += new System.EventHandler(this.btnLocCentro_Click);
            // 
            // dts4
            // 
            this.dts4.DataSetName = "dts4";
            this.dts4.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dts1
            // 
            this.dts1.DataSetName = "dts1";
            this.dts1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // centro_custoBindingSource
            // 
            this.centro_custoBindingSource.DataSource = this.dts1.centro_custo;
            // 
            // pnCentroFechado
            // 
            this.pnCentroFechado.BackColor = System.Drawing.Color.Transparent;
            this.pnCentroFechado.Controls.Add(this.gridCentroFechado);
            this.pnCentroFechado.Controls.Add(this.label1);
            this.pnCentroFechado.Location = new System.Drawing.Point(720, 51);
            this.pnCentroFechado.Name = "pnCentroFechado";
            this.pnCentroFechado.Size = new System.Drawing.Size(586, 181);
            this.pnCentroFechado.TabIndex = 1025;
            this.pnCentroFechado.Visible = false;
            // 
            // gridCentroFechado
            // 
            this.gridCentroFechado.AllowUserToAddRows = false;
            this.gridCentroFechado.AllowUserToDeleteRows = false;
            this.gridCentroFechado.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            this.gridCentroFechado.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gridCentroFechado.AutoGenerateColumns = false;
            this.gridCentroFechado.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCentroFechado.BackgroundColor = System.Drawing.Color.White;
            this.gridCentroFechado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCentroFechado.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridCentroFechado.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridCentroFechado.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridCentroFechado.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentroFechado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridCentroFechado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCentroFechado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFinalCentro,
            this.ColFinalValor});
            this.gridCentroFechado.colunas_decimais = null;
            this.gridCentroFechado.colunas_numerico = null;
            this.gridCentroFechado.DataSource = this.bsCentroFechado;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCentroFechado.DefaultCellStyle = dataGridViewCellStyle8;
            this.gridCentroFechado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCentroFechado.EnableHeadersVisualStyles = false;
            this.gridCentroFechado.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridCentroFechado.Location = new System.Drawing.Point(0, 30);
            this.gridCentroFechado.Max_de_linhas = 5;
            this.gridCentroFechado.Name = "gridCentroFechado";
            this.gridCentroFechado.ReadOnly = true;
            this.gridCentroFechado.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridCentroFechado.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentroFechado.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridCentroFechado.RowHeadersWidth = 23;
            this.gridCentroFechado.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridCentroFechado.Size = new System.Drawing.Size(586, 151);
            this.gridCentroFechado.TabIndex = 120;
            this.gridCentroFechado.texto_maiusculo = true;
            // 
            // ColFinalCentro
            // 
            this.ColFinalCentro.DataPropertyName = "centro";
            this.ColFinalCentro.HeaderText = "Centro";
            this.ColFinalCentro.Name = "ColFinalCentro";
            this.ColFinalCentro.ReadOnly = true;
            // 
            // ColFinalValor
            // 
            this.ColFinalValor.DataPropertyName = "valor";
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.ColFinalValor.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColFinalValor.FillWeight = 70F;
            this.ColFinalValor.HeaderText = "Valor(R$)";
            this.ColFinalValor.Name = "ColFinalValor";
            this.ColFinalValor.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(586, 30);
            this.label1.TabIndex = 119;
            this.label1.Text = "Centros de Custo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ns_05_02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 356);
            this.Color2 = System.Drawing.Color.White;
            this.Controls.Add(this.pnLocalizar);
            this.Controls.Add(this.pnCentroFechado);
            this.Controls.Add(this.btnLocCentro);
            this.Controls.Add(this.pnTotais);
            this.Controls.Add(this.lblCentro);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gridCentros);
            this.Controls.Add(this.tvCentro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ns_05_02";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Co_07_17_FormClosed);
            this.Shown += new System.EventHandler(this.Co_07_17_Shown);
            this.Controls.SetChildIndex(this.tvCentro, 0);
            this.Controls.SetChildIndex(this.gridCentros, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.lblCentro, 0);
            this.Controls.SetChildIndex(this.pnTotais, 0);
            this.Controls.SetChildIndex(this.btnLocCentro, 0);
            this.Controls.SetChildIndex(this.painelGradiente_Controles, 0);
            this.Controls.SetChildIndex(this.pnCentroFechado, 0);
            this.Controls.SetChildIndex(this.pnLocalizar, 0);
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentros)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnTotais.ResumeLayout(false);
            this.pnTotais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLancaImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentroFechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentroFechado)).EndInit();
            this.pnLocalizar.ResumeLayout(false);
            this.pnLocalizar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFechaLocalizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLocCentro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centro_custoBindingSource)).EndInit();
            this.pnCentroFechado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCentroFechado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
