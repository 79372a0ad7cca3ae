/*
 * Edits the details of one delivery item: its invoices, or the earlier CT-e documents that exclude
 * them, the partial invoices under an earlier document, the cargo and transport units with their
 * seals, and the service components. The constructor copies every row of the eight matching tables
 * held by Cp_06_00.cp_06_00 into this form's tables, then filters the binding sources down to the
 * item. Edits stay in these local copies until btnSalvarDados_Click validates them with
 * ValidarTela, empties the parent's tables, merges the local rows back and runs the parent's
 * validation before closing. The Carga tab replaces the NF-e tab when a note's Cargas cell is
 * clicked, and units and seals are tied to that note through id_nota_editando and to each other
 * through the auto-increment sequencial columns.
 */
using Mestre.classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace nota
{
    public partial class Cp_06_01 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Designer-built tables. dtNotas.id_nota and the sequencial columns of dtEmiDocAnt,
        /// dtUnidCarga and dtinfUnidTransp auto-increment from seed 1, so values generated for new
        /// rows are never 0; child rows copy these values to link to their parent row.
        /// </summary>
        DataSet ds;
        public DataTable dtEmiDocAnt;
        public DataTable dtNotaParcial;
        private DataColumn dataColumn116;
        public DataTable dtComponentesPrest;
        private DataColumn dataColumn129;
        private DataColumn dataColumn130;
        public DataTable dtUnidCarga;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        public DataTable dtnLacre;
        private DataColumn dataColumn11;
        public DataTable dtinfUnidTransp;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        public DataTable dtlacUnidTransp;
        private DataColumn dataColumn15;
        private BindingSource bsCompPrest;
        private BindingSource bsnLacre;
        private BindingSource bsinfUnidTransp;
        private BindingSource bslacUnidTransp;
        private Panel panel2;
        private Label label1;
        private Label label4;
        private Label label2;
        private ImageList imageList1;
        private TabControl tabsDetalhes;
        private TabPage tabComponentes;
        public Meus_Controles.BotaoGrad2 btnAddComp;
        public Meus_Controles.Grid3 gridComponentes;
        private TabPage tabNFe;
        public BindingSource bsNotas;
        private Panel panel4;
        private Panel panel3;
        public Meus_Controles.Grid3 gridNotas;
        private ToolStrip tbNotas;
        private ToolStripLabel toolStripLabel1;
        public ToolStripTextBox txtNotaAdd;
        private ToolStripButton tbrAddNota;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbrXML;
        public Meus_Controles.Grid3 gridUnidadeCarga;
        private ToolStrip toolStrip4;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton btnAddUnidCarga;
        private Panel panel5;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton btnAddLacreCarga;
        public Meus_Controles.Grid3 gridLacreUnidCarga;
        private Panel panel7;
        private ToolStrip toolStrip3;
        private ToolStripLabel toolStripLabel6;
        private ToolStripButton btnLacreUnidTransp;
        private Panel panel6;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel5;
        private ToolStripButton btnAddUnidTransp;
        public Meus_Controles.Grid3 gridLacreUnidTransp;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewTextBoxColumn nLacreDataGridViewTextBoxColumn1;
        private Panel panel8;
        private BindingSource bsEmiDocAnt;
        public Meus_Controles.Grid3 gridEmiDocAnt;
        private ToolStrip toolStrip5;
        private ToolStripLabel toolStripLabel7;
        private ToolStripButton tbrAddDocAnt;
        private DataColumn dataColumn2;
        private Panel panel9;
        public Meus_Controles.Grid3 gridNotasParciais;
        private ToolStrip toolStrip6;
        private ToolStripLabel toolStripLabel8;
        private ToolStripButton tbrAddNotaParcial;
        public BindingSource bsNotaParcial;
        public Label lblCidadeFinal;
        public Label lblCidadeInicial;
        public Label lblItem;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        public Meus_Controles.BotaoGrad2 btnSalvarDados;
        public DataTable dtNotas;
        private BindingSource bsUnidCarga;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn24;
        private DataColumn dataColumn27;
        private TabPage tabCarga;
        private DataColumn dataColumn3;
        public Meus_Controles.Grid3 gridUnidTransp;
        private DataColumn dataColumn29;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewTextBoxColumn chNFeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itementregaDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colRemEmiDocAnt;
        private DataGridViewTextBoxColumn chNFe;
        private DataGridViewComboBoxColumn tpPrestDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sequencial;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn xNomeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn vCompDataGridViewTextBoxColumn;
        private DataColumn dataColumn1;
        private DataColumn dataColumn28;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        private Panel pnheader;
        private Label lblDadosGeraisNota;
        public Meus_Controles.BotaoGrad2 btnFecharMedidasCarga;
        private DataColumn dataColumn32;
        private DataGridViewImageColumn colExcluirNota;
        private DataGridViewImageColumn colCargas;
        private DataGridViewTextBoxColumn nota;
        private DataGridViewTextBoxColumn chave_acesso;
        private DataGridViewTextBoxColumn pIN;
        private Meus_Controles.MaskedTextBoxColumn dPrev;
        private DataGridViewTextBoxColumn id_nota;
        private DataColumn dataColumn33;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tbrXMLNotaParcial;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbrAddXMLAnterior;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn nLacreDataGridViewTextBoxColumn;
        public Label lblIDEntrega;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewComboBoxColumn tpUnidCargaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUnidCargaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qtdRat;
        private DataGridViewTextBoxColumn colSeqUnidCarga;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewComboBoxColumn tpUnidTranspDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUnidTranspDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colSeqUT;

        /// <summary>
        /// Used only by tbrAddNota_Click to look a typed note number up in the database.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();

        /// <summary>
        /// Read once from the application settings when the form is built; it limits the note
        /// lookup to this company.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;

        /// <summary>
        /// Item number passed to the constructor and used in the Carga filters built in
        /// grid_CellClick. The add handlers write lblIDEntrega.Text into the item_entrega column
        /// instead, so the two must agree for new rows to pass those filters.
        /// </summary>
        public int item_entrega = 0;

        /// <summary>
        /// id_nota of the note whose Cargas cell was last clicked, 0 before any click. Every new
        /// cargo unit, transport unit and seal row is stamped with it, and the Carga filters select
        /// rows by it.
        /// </summary>
        public int id_nota_editando = 0;

        /// <summary>
        /// Builds the designer controls first, because the tables and binding sources filled below
        /// are created there.
        /// </summary>
        public Cp_06_01(int itemEntrega)
        {
            InitializeComponent();

            item_entrega = itemEntrega;

            // Merge with preserveChanges true and MissingSchemaAction.Add copies the rows of every
            // item, not just this one, and adds any columns the parent has that the designer
            // schema lacks. dtNotas is built without "nota" and "chave_acesso", yet the add
            // handlers and grid columns use both; the code relies on this merge to bring them in.
            dtNotas.Merge(Cp_06_00.cp_06_00.dtNotas, true, MissingSchemaAction.Add);

            dtComponentesPrest.Merge(Cp_06_00.cp_06_00.dtComponentesPrest, true, MissingSchemaAction.Add);

            dtEmiDocAnt.Merge(Cp_06_00.cp_06_00.dtEmiDocAnt, true, MissingSchemaAction.Add);

            dtNotaParcial.Merge(Cp_06_00.cp_06_00.dtNotaParcial, true, MissingSchemaAction.Add);

            dtUnidCarga.Merge(Cp_06_00.cp_06_00.dtUnidCarga, true, MissingSchemaAction.Add);

            dtnLacre.Merge(Cp_06_00.cp_06_00.dtnLacre, true, MissingSchemaAction.Add);

            dtinfUnidTransp.Merge(Cp_06_00.cp_06_00.dtinfUnidTransp, true, MissingSchemaAction.Add);

            dtlacUnidTransp.Merge(Cp_06_00.cp_06_00.dtlacUnidTransp, true, MissingSchemaAction.Add);

            // The tables hold all items, so these filters are what limit the grids to the current
            // item; e.g. itemEntrega 3 gives "item_entrega = 3".
            bsCompPrest.Filter = "item_entrega = " + itemEntrega;

            bsNotas.Filter = "item_entrega = " + itemEntrega;

            bsEmiDocAnt.Filter = "item_entrega = " + itemEntrega;

            // Starts on a filter that matches no row of this screen's item, so the partial-invoice
            // grid stays empty until a row of gridEmiDocAnt is clicked and grid_CellClick filters
            // by sequencial_nfe_ant.
            bsNotaParcial.Filter = "item_entrega = 999999";

            // The Carga tab starts detached. Only a click on the Cargas column of gridNotas
            // inserts it, and btnFecharMedidasCarga_Click takes it out again.
            tabsDetalhes.TabPages.Remove(tabCarga);
            tabsDetalhes.Refresh();
        }

        /// <summary>
        /// Adds a note from the toolbar text box. All-digit text is first looked up in the
        /// database. On a hit, the stored number and access key are copied. Otherwise the text
        /// itself becomes the row, and a 44-character text is treated as an access key.
        /// </summary>
        private void tbrAddNota_Click(object sender, EventArgs e)
        {
            // Invoices and earlier documents exclude each other. The check counts every row of
            // dtEmiDocAnt, including rows of other items loaded by the constructor.
            if (dtEmiDocAnt.Rows.Count > 0)
            {
                MessageBox.Show("Não é possível informar notas fiscais, pois já foram informados documentos anteriores!","Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }

            // Empty or blank input only shows the prompt at the end.
            if (txtNotaAdd.Text.Trim().Length > 0)
            {
                // Fixed values for n.uso and n.modelo_nota in the query below.
                int NFSERIE = 6;

                int ModeloNota = 9;

                string numeroNota = txtNotaAdd.Text.Trim();

                // Text with any non-digit skips the query and yields an empty table, which sends
                // it to the manual branch; e.g. "12A" becomes a row with nota "12A" and an empty
                // key. Only all-digit text is placed into the SQL.
                DataTable rows = !numeroNota.All(char.IsDigit) ? new DataTable() :
                                 ConsultaSQL.RetornaDataSet("SELECT n.*, cx.pedido " +
                                                            " FROM nota n, caixa_movimento cx " +
                                                            " WHERE n.empresa_id = cx.empresa_id " +
                                                            " AND n.modelo_nota = cx.modelo_nota " +
                                                            " AND n.nota = cx.nota " +
                                                            " AND n.uso = " + NFSERIE + " and cx.parcela = 1 and n.nota = " + numeroNota +
                                                                  " AND n.empresa_id = " + Empresa + 
                                                                  " AND n.modelo_nota = " + ModeloNota + "").Tables[0];

                // On a hit only the first result row is used; cx.parcela = 1 keeps one movement
                // row per note.
                if (rows.Rows.Count > 0)
                {
                    // The duplicate test runs only on this database branch and compares the typed
                    // text with the stored nota as strings. The manual branch below adds without
                    // checking.
                    DataRow[] jaExistente = dtNotas.Select("nota = '" + txtNotaAdd.Text + "'");

                    if (jaExistente.Length == 0)
                    {
                        DataRow dr = dtNotas.NewRow();
                        dr["nota"] = rows.Rows[0]["nota"];
                        dr["chave_acesso"] = rows.Rows[0]["nfe_chave_acesso"];
                        // The item_entrega column is int, so the label must hold the item number
                        // as digits for this assignment to convert.
                        dr["item_entrega"] = lblIDEntrega.Text;
                        dtNotas.Rows.Add(dr);
                    }
                    else
                    {
                        MessageBox.Show("Esse número de nota já foi inserido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }                   
                }
                else
                {
                    DataRow dr = dtNotas.NewRow();

                    // A 44-character entry is taken as an access key, and its nine characters from
                    // index 25 become the note number; e.g. characters 25 to 33 of the key.
                    if (txtNotaAdd.Text.Trim().Length == 44)
                    {
                        dr["chave_acesso"] = txtNotaAdd.Text.Trim();
                        dr["nota"] = txtNotaAdd.Text.Substring(25, 9);    
                    }                    
                    else
                    {
                        dr["nota"] = txtNotaAdd.Text;
                        // An empty key makes the row fail ValidarTela's 44-character check until
                        // the key is typed into the grid.
                        dr["chave_acesso"] = "";
                    }                       
                    
                    dr["item_entrega"] = lblIDEntrega.Text;
                    dtNotas.Rows.Add(dr);
                }

                // Runs after every path inside the branch, including the duplicate message, so the
                // box is always emptied.
                txtNotaAdd.Clear();
            }
            else
                MessageBox.Show("Digite o número da nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tbrXML_Click(object sender, EventArgs e)
        {
            // The same exclusion as tbrAddNota_Click: invoices from XML files are refused once
            // earlier transport documents were entered.
            if (dtEmiDocAnt.Rows.Count > 0)
            {
                MessageBox.Show("Não é possível informar notas fiscais, pois já foram informados documentos anteriores!","Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }

            // The dialog result is not checked. On Cancel, FileNames is empty and the loop adds
            // nothing.
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = true;

            dialog.Filter = "Arquivos XML(*.xml)|*.xml";

            dialog.ShowDialog();

            List<string> Invalidos = new List<string>();

            foreach (string filename in dialog.FileNames)
            {
                XmlTextReader reader = new XmlTextReader(filename);
                // With no resolver, references in the file to external resources such as DTDs are
                // not fetched while reading.
                reader.XmlResolver = null;

                DataSet ds = new DataSet();
                ds.Clear();

                try
                {
                    // XmlReadMode.Auto infers a table per element, so "ide" and "infNFe" below are
                    // tables whose columns are child elements and attributes.
                    ds.ReadXml(reader, XmlReadMode.Auto);

                    DataRow dr = dtNotas.NewRow();
                    // A missing table, row or column throws, and the catch records the file as
                    // invalid, so only files with this shape add a row.
                    dr["nota"] = ds.Tables["ide"].Rows[0]["nNF"].ToString().Replace("NFe", "");
                    // The Id attribute carries the key after an "NFe" prefix; removing that prefix
                    // leaves the bare key.
                    dr["chave_acesso"] = ds.Tables["infNFe"].Rows[0]["Id"].ToString().Replace("NFe", "");
                    dr["item_entrega"] = lblIDEntrega.Text;
                    dtNotas.Rows.Add(dr);
                }
                catch
                {
                    /*Somente se não for NFe*/
                    Invalidos.Add(filename);
                }

                // Reached after both success and failure, so each reader is closed before the next
                // file.
                reader.Close();
            }

            // All rejected paths are reported in one message after the loop, not one box per file.
            if (Invalidos.Count > 0)
            {
                MessageBox.Show("O seguintes arquivos são inválidos!" + Environment.NewLine + 
                   String.Join(Environment.NewLine, Invalidos),
                   "Atenção!", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);
            }  
        }

        /// <summary>
        /// Adds a blank earlier-CT-e row for the user to fill in the grid. Its sequencial comes
        /// from auto-increment and is the value partial invoices link to.
        /// </summary>
        private void tbrAddDocAnt_Click(object sender, EventArgs e)
        {
            // The mirror of the check in tbrAddNota_Click. Any row in dtNotas, of any item, blocks
            // earlier documents.
            if (dtNotas.Rows.Count > 0)
            {
                MessageBox.Show("Não é possível informar documentos anteriores, pois já foram inforamadas notas fiscais!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DataRow dr = dtEmiDocAnt.NewRow();
            dr["chCTe"] = "";
            // The stored text matches an entry of the tpPrest combo column so the grid can show
            // it, and grid_CellClick reads its first character to decide whether partial invoices
            // are allowed.
            dr["tpPrest"] = "1 - Total";
            dr["item_entrega"] = lblIDEntrega.Text;
            dtEmiDocAnt.Rows.Add(dr);
        }

        /// <summary>
        /// Adds a blank partial-invoice row under the earlier document selected in gridEmiDocAnt.
        /// </summary>
        private void tbrAddNotaParcial_Click(object sender, EventArgs e)
        {
            // The grid column named "chNFe" is bound to chCTe. Both checks require a selected
            // earlier document with a non-blank key.
            if (gridEmiDocAnt.CurrentRow == null || gridEmiDocAnt.CurrentRow.Cells["chNFe"].Value == null)
            {
                MessageBox.Show("Escolha um documento anterior primeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(gridEmiDocAnt.CurrentRow.Cells["chNFe"].Value.ToString().Trim()))
            {
                MessageBox.Show("Escolha um documento anterior primeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DataRow dr = dtNotaParcial.NewRow();
            dr["chNFe"] = "";
            // Copies the hidden auto-increment sequencial of the selected document. grid_CellClick
            // later filters bsNotaParcial by this value, so the new row shows under that document.
            dr["sequencial_nfe_ant"] = gridEmiDocAnt.CurrentRow.Cells["sequencial"].Value.ToString();
            dr["item_entrega"] = lblIDEntrega.Text;
            dtNotaParcial.Rows.Add(dr);
        }

        /// <summary>
        /// Wired to the Adicionar button of the "Unidades de Carga" strip, which is named
        /// btnAddUnidTransp. It adds a cargo unit for the note opened through Cargas.
        /// </summary>
        private void btnAddUnidCarga_Click(object sender, EventArgs e)
        {
            DataRow dr = dtUnidCarga.NewRow();
            dr["tpUnidCarga"] = "1 - Container";
            dr["idUnidCarga"] = "";
            dr["item_entrega"] = lblIDEntrega.Text;
            // Stamps the note opened through Cargas. bsUnidCarga is filtered by the same id_nota,
            // so the new row appears in the open grid.
            dr["id_nota"] = id_nota_editando;
            dr["qtdRat"] = "0,00";
            dtUnidCarga.Rows.Add(dr);
        }

        /// <summary>
        /// Wired to the Lacre Unidade de Carga strip. A new seal has a sequencial_uc of 1 or more,
        /// while the filter set on opening Carga requires 0, so the seal is hidden until a unit row
        /// is clicked and grid_CellClick filters by that unit.
        /// </summary>
        private void btnAddLacreCarga_Click(object sender, EventArgs e)
        {
            gridUnidadeCarga.EndEdit(); // Fecha a última linha como foco na gridUnidadeCarga para que o Seq não fique em branco

            DataRow dr = dtnLacre.NewRow();
            dr["nLacre"] = "";
            // The seal belongs to the cargo unit selected in gridUnidadeCarga, read from its
            // BindingSource (under Mono a Tab out of the last column leaves the grid with no
            // CurrentRow). If no unit row exists, Current is null and this line throws.
            dr["sequencial_uc"] = ((DataRowView)bsUnidCarga.Current)["sequencial"].ToString();
            dr["item_entrega"] = lblIDEntrega.Text;
            dr["id_nota"] = id_nota_editando;
            dtnLacre.Rows.Add(dr);
        }

        /// <summary>
        /// Wired to the Adicionar button of the "Unidade de Transporte" strip, which is named
        /// btnAddUnidCarga. It adds a unit of the first type in the combo list, with a blank id
        /// that ValidarTela rejects until it is filled.
        /// </summary>
        private void btnAddUnidTransp_Click(object sender, EventArgs e)
        {
            DataRow dr = dtinfUnidTransp.NewRow();
            dr["tpUnidTransp"] = "1 - Rodoviário Tração";
            dr["idUnidTransp"] = "";
            dr["item_entrega"] = lblIDEntrega.Text;
            dr["id_nota"] = id_nota_editando;
            dtinfUnidTransp.Rows.Add(dr);
        }

        /// <summary>
        /// Adds a seal for the selected transport unit. nLacre is left null, and ValidarTela reads
        /// null as empty, so the row must be filled before saving. The same precondition applies as
        /// for cargo seals: bsinfUnidTransp needs a current row.
        /// </summary>
        private void btnLacreUnidTransp_Click(object sender, EventArgs e)
        {
            DataRow dr = dtlacUnidTransp.NewRow();
            
            dr["item_entrega"] = lblIDEntrega.Text;
            // The seal is linked through the hidden sequencial of the selected transport unit, the
            // same value used by the seal filter in grid_CellClick (from the BindingSource, as above).
            dr["sequencial_ut"] = ((DataRowView)bsinfUnidTransp.Current)["sequencial"];
            dr["id_nota"] = id_nota_editando;
            dtlacUnidTransp.Rows.Add(dr);
        }

        /// <summary>
        /// Adds a blank service component for this item. ValidarTela rejects it while xNome is
        /// empty, and vComp starts at zero.
        /// </summary>
        private void btnAddComp_Click(object sender, EventArgs e)
        {
            DataRow dr = dtComponentesPrest.NewRow();
            dr["xNome"] = "";
            dr["vComp"] = "0,00";
            dr["item_entrega"] = lblIDEntrega.Text;
            dtComponentesPrest.Rows.Add(dr);
        }

        /// <summary>
        /// One click handler for all grids. It dispatches on the grid's Name, so renaming a grid
        /// silently disables its branch. Header clicks have index -1 and are ignored. In every grid
        /// handled here, column 0 is the delete image column.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                switch (((DataGridView)sender).Name)
                {
                    case "gridNotas":
                        // Delete marks the row through the binding source's current row, which the
                        // click has made the clicked row. It disappears from the filtered view.
                        if (e.ColumnIndex == colExcluirNota.Index)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover esta nota?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsNotas.Current).Delete();
                        }
                        else if (e.ColumnIndex == colCargas.Index)
                        {                            
                            // The null-conditional turns a null cell into an empty suffix instead
                            // of throwing.
                            lblDadosGeraisNota.Text = "Dados Gerais sobre a Nota " + gridNotas.CurrentRow.Cells["nota"].Value?.ToString();

                            // id_nota is a non-null auto-increment column, so every note row has a
                            // value to convert.
                            id_nota_editando = Convert.ToInt32(gridNotas.CurrentRow.Cells["id_nota"].Value);
                                  
                            // Traced from [NF-e, Comp.]: inserting at 1 gives [NF-e, Carga,
                            // Comp.], selecting Carga and then removing NF-e leaves [Carga,
                            // Comp.]. Carga is selected before NF-e is removed so that the
                            // selection ends on Carga.
                            tabsDetalhes.TabPages.Insert(1, tabCarga);
                            tabsDetalhes.SelectedTab = tabCarga;
                            tabsDetalhes.TabPages.Remove(tabNFe);
                            tabsDetalhes.Refresh();


                            // Shows only the units of this item and this note; e.g. item 3 and
                            // note 5 give "item_entrega = 3 AND id_nota = 5".
                            bsUnidCarga.Filter = "item_entrega = " + item_entrega + " AND id_nota = " + id_nota_editando;
                            bsinfUnidTransp.Filter = "item_entrega = " + item_entrega + " AND id_nota = " + id_nota_editando;

                            // Sequence 0 is never generated, so both seal grids start empty until
                            // a unit row is clicked.
                            bsnLacre.Filter = "item_entrega = " + item_entrega + " AND id_nota = " + id_nota_editando + " AND sequencial_uc = 0";
                            bslacUnidTransp.Filter = "item_entrega = " + item_entrega + " AND id_nota = " + id_nota_editando + " AND sequencial_ut = 0";
                        }
                        
                        break;
                    case "gridEmiDocAnt":
                        // Removes the earlier document, then updates the partial-invoice buttons
                        // for whichever row is now current.
                        if (e.ColumnIndex == colRemEmiDocAnt.Index)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsEmiDocAnt.Current).Delete();
                        }

                        try
                        {
                            // Only a type starting with "2" ("2 - Parcial") enables adding partial
                            // invoices. If reading the cell fails, e.g. with no current row, the
                            // buttons keep their previous state.
                            if (gridEmiDocAnt.CurrentRow.Cells["tpPrestDataGridViewTextBoxColumn"].Value.ToString().Substring(0,1).Equals("2"))
                            {
                                tbrAddNotaParcial.Enabled = true;
                                tbrXMLNotaParcial.Enabled = true;
                            }
                            else
                            {
                                tbrAddNotaParcial.Enabled = false;
                                tbrXMLNotaParcial.Enabled = false;
                            }
                        }
                        catch (Exception)
                        {
                            
                        }
                        
                        // This runs after a possible delete. If the last row was just removed,
                        // CurrentRow is null and the filter is left as it is.
                        if (gridEmiDocAnt.CurrentRow != null)
                            bsNotaParcial.Filter = "sequencial_nfe_ant = " + gridEmiDocAnt.CurrentRow.Cells["sequencial"].Value.ToString();
                        break;
                    case "gridNotasParciais":
                        // Removes the clicked partial invoice. Nothing else depends on it.
                        if (e.ColumnIndex == 0)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsNotaParcial.Current).Delete();
                        }
                        break;
                    case "gridUnidadeCarga":
                        // Removes the unit row. Seals linked to its sequencial stay in dtnLacre.
                        if (e.ColumnIndex == 0)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsUnidCarga.Current).Delete();
                        }
                        try
                        {
                            // Shows the seals of the clicked unit; e.g. sequencial 3 gives
                            // "sequencial_uc = '3'", which the expression compares with the int
                            // column. If there is no current row, the exception is swallowed and
                            // the filter is unchanged.
                            bsnLacre.Filter = "item_entrega = " + item_entrega + " AND sequencial_uc = '" + gridUnidadeCarga.CurrentRow.Cells["colSeqUnidCarga"].Value.ToString() + "'";
                        }
                        catch
                        {
                        }
                        break;
                    case "gridLacreUnidCarga":
                        // Removes the clicked cargo-unit seal.
                        if (e.ColumnIndex == 0)
                        {                            
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsnLacre.Current).Delete();
                        }
                        break;
                    case "gridUnidTransp":
                        // Removes the transport unit. Its seals stay in dtlacUnidTransp.
                        if (e.ColumnIndex == 0)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bsinfUnidTransp.Current).Delete();
                        }
                        try
                        {
                            // Filters transport seals by the clicked unit's hidden sequencial, the
                            // value btnLacreUnidTransp_Click stamps on new seals.
                            bslacUnidTransp.Filter = "item_entrega = " + item_entrega + " AND sequencial_ut = " + gridUnidTransp.CurrentRow.Cells["colSeqUT"].Value.ToString();
                        }
                        catch
                        {
                        }
                        break;
                    case "gridLacreUnidTransp":
                        // Removes the clicked transport-unit seal.
                        if (e.ColumnIndex == 0)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja remover este registro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                ((DataRowView)bslacUnidTransp.Current).Delete();
                        }
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Hooks the key handlers onto the text editing control a grid shows for a cell. It removes
        /// them first and then adds them, because the grid reuses its editing control and each edit
        /// would otherwise attach another copy. Combo cells are not hooked.
        /// </summary>
        private void gridEditControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress -= grid_KeyPress;
                e.Control.KeyPress += grid_KeyPress;
                e.Control.KeyUp -= grid_KeyUp;
                e.Control.KeyUp += grid_KeyUp;
            }
        }

        /// <summary>
        /// Called either by a grid, for the grids wired directly in the designer, or by a cell's
        /// editing control. Both resolve to the owning grid's Name, which selects the case.
        /// </summary>
        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (((sender as DataGridView) ?? ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView).Name)
            {
                case "gridNotas":
                    #region gridNotas
                    try
                    {
                        string[] camposNumericos = { "chave_acesso" };
                        if (camposNumericos.Contains(((DataGridView)gridNotas).Columns[((DataGridView)gridNotas).CurrentCell.ColumnIndex].Name))
                        {
                            // Key columns accept only digits, backspace (8) and comma; e.g. typing
                            // "A" is swallowed and "7" passes.
                            if (!char.IsNumber(e.KeyChar) && !(e.KeyChar == 8) && !(e.KeyChar == ','))
                                e.Handled = true;
                        }
                    }
                    catch
                    {

                    }
                    // A null CurrentCell throws inside the try and is ignored, so the key then
                    // passes through unfiltered.
                    return;
                #endregion
                case "gridEmiDocAnt":
                    #region gridEmiDocAnt
                    try
                    {
                        // "chNFe" is the grid column bound to the earlier CT-e key.
                        string[] camposNumericos = { "chNFe" };
                        if (camposNumericos.Contains(((DataGridView)gridEmiDocAnt).Columns[((DataGridView)gridEmiDocAnt).CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && !(e.KeyChar == 8) && !(e.KeyChar == ','))
                                e.Handled = true;
                        }
                    }
                    catch
                    {

                    }
                    return;
                #endregion
                case "gridNotasParciais":
                    #region gridNotasParciais
                    try
                    {
                        // The partial-invoice key column, filtered like the other key columns.
                        string[] camposNumericos = { "chNFeDataGridViewTextBoxColumn" };
                        if (camposNumericos.Contains(((DataGridView)gridNotasParciais).Columns[((DataGridView)gridNotasParciais).CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && !(e.KeyChar == 8) && !(e.KeyChar == ','))
                                e.Handled = true;
                        }
                    }
                    catch
                    {

                    }
                    return;
                #endregion
                case "gridLacreUnidCarga":
                    #region gridLacreUnidCarga
                    try
                    {
                        string[] camposNumericos = { "qtdRat" };
                        string[] camposIntNumericos = { "nenhuma" };
                        if (camposIntNumericos.Contains(((DataGridView)gridLacreUnidCarga).Columns[((DataGridView)gridLacreUnidCarga).CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && !(e.KeyChar == 8))
                            {
                                e.Handled = true;
                            }
                        }
                        else if (camposNumericos.Contains(((DataGridView)gridLacreUnidCarga).Columns[((DataGridView)gridLacreUnidCarga).CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && !(e.KeyChar == 8) && !(e.KeyChar == ','))
                                e.Handled = true;
                        }
                    }
                    catch
                    {

                    }
                    return;
                #endregion
                // Grids without a case accept any key.
                default:
                    break;
            }
        }

        /// <summary>
        /// Gives Ctrl+V and Ctrl+C in an editing cell explicit paste and copy calls on its TextBox.
        /// Only the exact combination matches, so Ctrl+Shift+V does not.
        /// </summary>
        private void grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                (sender as TextBox).Paste();
            }
            else if (e.KeyData == (Keys.C | Keys.Control))
            {
                try
                {
                    (sender as TextBox).Copy();
                }
                catch { };
            }
        }


        /// <summary>
        /// Returns true only when every row of every local table passes, rows of other items
        /// included, since the tables are not filtered. Edits are ended first so values still in an
        /// open cell reach the tables. Messages are collected and shown together in one box.
        /// </summary>
        public bool ValidarTela()
        {
            List<string> erros = new List<string>();

            gridComponentes.EndEdit();
            gridNotas.EndEdit();
            gridNotasParciais.EndEdit();
            gridUnidadeCarga.EndEdit();
            gridUnidTransp.EndEdit();
            gridEmiDocAnt.EndEdit();
            gridLacreUnidCarga.EndEdit();
            gridLacreUnidTransp.EndEdit();


            try
            {
                // DBNull.ToString() is empty, so a null id fails just like an empty one.
                for (int i = 0; i < dtUnidCarga.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtUnidCarga.Rows[i]["idUnidCarga"].ToString()))
                    {
                        erros.Add("Informe a identificação da Unidade de Carga.");                        
                    }
                }
                for (int i = 0; i < dtnLacre.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtnLacre.Rows[i]["nLacre"].ToString()))
                    {
                        erros.Add("Informe o número do Lacre da Unidade de Carga.");                        
                    }
                }
                for (int i = 0; i < dtinfUnidTransp.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtinfUnidTransp.Rows[i]["idUnidTransp"].ToString()))
                    {
                        erros.Add("Informar a identificação conforme o tipo de unidade de transporte. Por exemplo: para rodoviário tração ou reboque deverá preencher com a placa do veículo.");                        
                    }
                }
                for (int i = 0; i < dtlacUnidTransp.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtlacUnidTransp.Rows[i]["nLacre"].ToString()))
                    {
                        erros.Add("Informe o número do Lacre da Unidade de Carga.");       
                    }
                }
                for (int i = 0; i < dtComponentesPrest.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtComponentesPrest.Rows[i]["xNome"].ToString()))
                    {
                        erros.Add("Digite o nome do componente.");   
                    }
                }


                // Each item needs at least one note or one earlier CT-e; this check covers both
                // tables as a whole.
                if (dtNotas.Rows.Count == 0 &&
                    dtEmiDocAnt.Rows.Count == 0)
                {
                    erros.Add("Informe as notas fiscais ou CT-e Anteriores!");
                }

                for (int i = 0; i < dtNotas.Rows.Count; i++)
                {
                    // A key must be exactly 44 characters after trimming; e.g. a note added by
                    // number only reports "Informado: 0".
                    if (!(dtNotas.Rows[i]["chave_acesso"].ToString().Trim().Length == 44))
                    {
                        erros.Add("Chave de Acesso da NF-e inválida! Deve ter 44 caracteres! Informado: " + dtNotas.Rows[i]["chave_acesso"].ToString().Trim().Length.ToString());
                    }

                    // PIN is optional. If present, the grid's MaxInputLength of 9 caps it above
                    // and this check requires at least 2.
                    if (!string.IsNullOrEmpty(dtNotas.Rows[i]["PIN"].ToString().Trim()))
                    {
                        if (dtNotas.Rows[i]["PIN"].ToString().Trim().Length < 2)
                        {
                            erros.Add("O PIN deve ter entre 2 e 9 caracteres! Informado: " + dtNotas.Rows[i]["PIN"].ToString().Trim().Length.ToString());
                        }
                    }

                    if (!string.IsNullOrEmpty(dtNotas.Rows[i]["dPrev"].ToString().Trim()))
                    {
                        try
                        {
                            // dPrev is a DateTime column, so this catches values that cannot be
                            // converted.
                            DateTime dtPrev = Convert.ToDateTime(dtNotas.Rows[i]["dPrev"]);
                        }
                        catch
                        {
                            erros.Add("Data prevista de entrega inválida!");
                        }
                    }
                }

                // Earlier-CT-e keys must also have 44 characters; blank rows from
                // tbrAddDocAnt_Click fail until they are filled.
                for (int i = 0; i < dtEmiDocAnt.Rows.Count; i++)
                {
                    if (!(dtEmiDocAnt.Rows[i]["chCTe"].ToString().Trim().Length == 44))
                    {
                        erros.Add("Chave de Acesso do CT-e anterior inválido! Deve ter 44 caracteres! Informado: " + dtEmiDocAnt.Rows[i]["chCTe"].ToString().Trim().Length.ToString());
                    }
                }

                for (int i = 0; i < dtNotaParcial.Rows.Count; i++)
                {
                    if (!(dtNotaParcial.Rows[i]["chNFe"].ToString().Trim().Length == 44))
                    {
                        erros.Add("Chave de Acesso do NF-e anterior inválido! Deve ter 44 caracteres! Informado: " + dtNotaParcial.Rows[i]["chNFe"].ToString().Trim().Length.ToString());
                    }
                }

                // Throwing the joined list lets the catch below show it, one error per line, in
                // the same box used for unexpected exceptions.
                if (erros.Count == 0)
                    return true;
                else
                    throw new Exception(string.Join(Environment.NewLine, erros));
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Saves only when validation passes; otherwise the form stays open with the edits kept.
        /// </summary>
        private void btnSalvarDados_Click(object sender, EventArgs e)
        {
            if (ValidarTela())
            {
                // The local tables hold every item's rows from the constructor, so clearing the
                // parent's tables and merging the local ones back keeps other items' rows too.
                Cp_06_00.cp_06_00.dtNotas.Rows.Clear();
                Cp_06_00.cp_06_00.dtComponentesPrest.Rows.Clear();
                Cp_06_00.cp_06_00.dtEmiDocAnt.Rows.Clear();
                Cp_06_00.cp_06_00.dtNotaParcial.Rows.Clear();
                Cp_06_00.cp_06_00.dtUnidCarga.Rows.Clear();
                Cp_06_00.cp_06_00.dtnLacre.Rows.Clear();
                Cp_06_00.cp_06_00.dtinfUnidTransp.Rows.Clear();
                Cp_06_00.cp_06_00.dtlacUnidTransp.Rows.Clear();

                Cp_06_00.cp_06_00.dtNotas.Merge(dtNotas, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtComponentesPrest.Merge(dtComponentesPrest, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtEmiDocAnt.Merge(dtEmiDocAnt, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtNotaParcial.Merge(dtNotaParcial, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtUnidCarga.Merge(dtUnidCarga, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtnLacre.Merge(dtnLacre, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtinfUnidTransp.Merge(dtinfUnidTransp, true, MissingSchemaAction.Add);
                Cp_06_00.cp_06_00.dtlacUnidTransp.Merge(dtlacUnidTransp, true, MissingSchemaAction.Add);

                // Runs the parent's validation directly with a throwaway sender and fresh
                // arguments, so it checks the merged data before this form closes.
                Cp_06_00.cp_06_00.ChamandoValidacao_Validating(new object(), new CancelEventArgs());

                Close();
            }
        }

        /// <summary>
        /// Attaching an empty handler stops DataGridView from showing its default error dialog when
        /// a cell value cannot be stored; e.g. letters typed into vComp (double) are not committed
        /// and no message appears.
        /// </summary>
        private void gridUnidTransp_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        /// <summary>
        /// Reverses the Cargas swap. From [Carga, Comp.], inserting NF-e at 0 gives [NF-e, Carga,
        /// Comp.], selecting NF-e and then removing Carga leaves [NF-e, Comp.].
        /// </summary>
        private void btnFecharMedidasCarga_Click(object sender, EventArgs e)
        {
            tabsDetalhes.TabPages.Insert(0, tabNFe);
            tabsDetalhes.SelectedTab = tabNFe;
            tabsDetalhes.TabPages.Remove(tabCarga);
            tabsDetalhes.Refresh();
        }

        /// <summary>
        /// Adds earlier CT-e rows from XML files, one per file whose infCte element has an Id. Any
        /// file that cannot be read this way is listed as invalid.
        /// </summary>
        private void tbrAddXMLAnterior_Click(object sender, EventArgs e)
        {
            // Same exclusion as tbrAddDocAnt_Click: any note row blocks earlier documents.
            if (dtNotas.Rows.Count > 0)
            {
                MessageBox.Show("Não é possível informar documentos anteriores, pois já foram inforamadas notas fiscais!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = true;

            dialog.Filter = "Arquivos XML(*.xml)|*.xml";

            dialog.ShowDialog();

            List<string> Invalidos = new List<string>();

            foreach (string filename in dialog.FileNames)
            {
                XmlTextReader reader = new XmlTextReader(filename);
                reader.XmlResolver = null;

                DataSet ds = new DataSet();
                ds.Clear();

                try
                {
                    ds.ReadXml(reader, XmlReadMode.Auto);

                    try
                    {
                        // An NF-e file shows the message. The throw is caught by the empty catch
                        // just below, so reading continues to infCte; without an infCte table that
                        // read throws and the file is listed as invalid. A file with no infNFe
                        // table throws here, and the empty catch lets it continue too.
                        if (ds.Tables["infNFe"].Rows[0]["Id"].ToString().Contains("NFe"))
                        {
                            MessageBox.Show("Selecione um arquivo de CT-e. Não é possível adicionar NF-e!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            throw new Exception();
                        }
                    }
                    catch
                    {

                    }

                    DataRow dr = dtEmiDocAnt.NewRow();
                    // Removing "CTe" from the Id leaves the bare key, and the type defaults to "1
                    // - Total" as in tbrAddDocAnt_Click.
                    dr["chCTe"] = ds.Tables["infCte"].Rows[0]["Id"].ToString().Replace("CTe", "");
                    dr["tpPrest"] = "1 - Total";
                    dr["item_entrega"] = lblIDEntrega.Text;
                    dtEmiDocAnt.Rows.Add(dr);
                }
                catch
                {
                    Invalidos.Add(filename);
                }

                reader.Close();
            }

            if (Invalidos.Count > 0)
            {
                MessageBox.Show("O seguintes arquivos são inválidos!" + Environment.NewLine +
                   String.Join(Environment.NewLine, Invalidos),
                   "Atenção!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adds partial invoices from NF-e XML files under the selected earlier document, with the
        /// same preconditions as tbrAddNotaParcial_Click.
        /// </summary>
        private void tbrXMLNotaParcial_Click(object sender, EventArgs e)
        {
            if (gridEmiDocAnt.CurrentRow == null || gridEmiDocAnt.CurrentRow.Cells["chNFe"].Value == null)
            {
                MessageBox.Show("Escolha um documento anterior primeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(gridEmiDocAnt.CurrentRow.Cells["chNFe"].Value.ToString().Trim()))
            {
                MessageBox.Show("Escolha um documento anterior primeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }



            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Multiselect = true;

            dialog.Filter = "Arquivos XML(*.xml)|*.xml";

            dialog.ShowDialog();

            List<string> Invalidos = new List<string>();

            foreach (string filename in dialog.FileNames)
            {
                XmlTextReader reader = new XmlTextReader(filename);
                reader.XmlResolver = null;

                DataSet ds = new DataSet();
                ds.Clear();

                try
                {
                    ds.ReadXml(reader, XmlReadMode.Auto);

                    DataRow dr = dtNotaParcial.NewRow();
                    // Only files with an infNFe Id produce a row; any other file throws and is
                    // listed as invalid.
                    dr["chNFe"] = ds.Tables["infNFe"].Rows[0]["Id"].ToString().Replace("NFe", "");
                    // Each row links to the earlier document selected before the dialog opened,
                    // through its hidden sequencial.
                    dr["sequencial_nfe_ant"] = gridEmiDocAnt.CurrentRow.Cells["sequencial"].Value.ToString();
                    dr["item_entrega"] = lblIDEntrega.Text;
                    dtNotaParcial.Rows.Add(dr);
                }
                catch
                {
                    Invalidos.Add(filename);
                }

                reader.Close();
            }

            if (Invalidos.Count > 0)
            {
                MessageBox.Show("O seguintes arquivos são inválidos!" + Environment.NewLine +
                   String.Join(Environment.NewLine, Invalidos),
                   "Atenção!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
    }
}
