/*
 * Lists the electronic fiscal document XML files (NF-e, NFC-e and CF-e) kept in folders under the
 * program directory, shows them in a grid bound to dtArquivos, and lets the user send, print,
 * mail, cancel, void or reverse the selected note. cbModelo_SelectedIndexChanged points the shared
 * folder fields envio, enviado and pasta_erros at one model and fills the list of views.
 * cbTipoMonitoracao_SelectedIndexChanged then calls CarregarArquivos, which either reads a folder
 * file by file through LeXML or builds a year/month tree whose month nodes are read on click. Most
 * row actions work through the static instance of the calling form, Nt_02_00.nt_02_00 or
 * Nt_08_00.nt_08_00, chosen by the Chamando string, so the opener must set Chamando and keep that
 * form alive. cbAno_SelectedIndexChanged rewrites missing XML files from the database, and
 * tbrEmailContador_Click zips a month folder and mails it to the accountant address in the
 * caller's settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Ionic.Zip;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Mestre.classes;
using padrao;

namespace nota
{
    /// <summary>
    /// FormBorderStyle is None, so the form has no frame or title bar of its own. All working state
    /// is held in instance fields, while other screens reach the form through the static nt_04_00
    /// reference set in the constructor.
    /// </summary>
    public class Nt_04_00 : Form
    {
        #region Variaveis de uso exclusivo
        /// <summary>
        /// Assigned in the constructor, so it always points at the most recently constructed
        /// instance; building a second form replaces the reference other screens use.
        /// </summary>
        public static Nt_04_00 nt_04_00;
        /// <summary>
        /// Company id read once from the settings when the form is built and concatenated into
        /// every SQL filter here; a later change to the setting is not seen by an open form.
        /// </summary>
        private int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        /// <summary>
        /// Query helper used for every database access in the form: RetornaDataSet for selects,
        /// always read through Tables[0], and RetornaUpdate for updates.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();
        #endregion

        #region Variaveis de uso publico
        /// <summary>
        /// Cash-register id filled by Pa_08_00.verifica_caixa just before a cancel or void; a value
        /// above zero is required to go on, and it is then passed to the cancel calls and to
        /// estorno.
        /// </summary>
        public int caixa_id = 0;
        /// <summary>
        /// enviado, envio and pasta_erros are the active folders read by CarregarArquivos and
        /// tbrAbrirPasta_Click. They start with the NF-e paths and are reassigned from the
        /// per-model fields below whenever cbModelo changes. enviado ends in the CNPJ with no
        /// trailing separator, which is why later code joins it with Path.Combine.
        /// </summary>
        public string enviado          = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj;
        public string envio            = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\envio\";
        public string pasta_erros      = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas\";
        public string enviado_nfe      = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj;
        public string envio_nfe        = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\envio\";
        public string pasta_erros_nfe  = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas\";
        /// <summary>
        /// NFC-e set of folders; enviado_nfce is also the root that tbrEmailContador_Click searches
        /// for month folders when the model is NFC-e.
        /// </summary>
        public string enviado_nfce     = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\enviados\"+Mestre.Properties.Settings.Default.SettingCnpj;
        public string envio_nfce       = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\envio\";
        public string pasta_erros_nfce = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\erros\notas\";
        /// <summary>
        /// The CF-e paths sit under the program folder, like the others.
        /// </summary>
        public string envio_cfe        = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\envio\";
        /// <summary>
        /// Unlike the NF-e and NFC-e paths, both CF-e folders end with a separator. Choosing CF-e
        /// sets enviado to enviados_cfe, while the Cancelados view (tipo 5) reads cancelados_cfe
        /// directly; pasta_erros is not reassigned for CF-e, so it keeps the folder of the
        /// previously chosen model.
        /// </summary>
        public string enviados_cfe     = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj + @"\";
        public string cancelados_cfe   = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\cancelados\" + Mestre.Properties.Settings.Default.SettingCnpj + @"\";
        public string pasta_cfes       = @"C:\SAT\CFes\";
        /// <summary>
        /// Name of the form that opened this one, compared with "Nt_02_00" and "Nt_08_00". Some
        /// branches act only on an exact match, while CriaPDF, tbrEmailContador_Click,
        /// btnEnviarEmail_Click and rbRetratoArquivos_Click send any value other than "Nt_02_00"
        /// (or other than "Nt_08_00" in the last one) to the other form.
        /// </summary>
        public string Chamando = "";
        /// <summary>
        /// Holds only dtArquivos; bsArquivos binds to it by DataMember, and the grid reads through
        /// bsArquivos, so rows added to dtArquivos show up at once.
        /// </summary>
        public DataSet dsManual;
        /// <summary>
        /// Grid data: arquivo (full path), cliente, nota (int), emissao (DateTime), chave, valor,
        /// protocolo and consultaNFCe. Every view clears and refills it, and assigning text to nota
        /// or emissao is converted by the DataRow to the column type.
        /// </summary>
        private DataTable dtArquivos;
        private DataColumn dataColumn221;
        private DataColumn dataColumn222;
        private DataColumn dataColumn223;
        private DataColumn dataColumn224;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private Panel pnTopo;
        private ImageList imageList1;
        private Panel panel1;
        public Panel pnArquivosXML;
        public Meus_Controles.Grid3 gridArquivos;
        private TreeView tvMesAno;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private Panel pnTopoArquivosXml;
        private Label label142;
        private Panel pnDanfe;
        public ToolStripComboBox cbTipoMonitoracao;
        public CrystalDecisions.Windows.Forms.CrystalReportViewer crArquivos;
        public Mestre.classes.impressoras_nao_fiscais impressora = new Mestre.classes.impressoras_nao_fiscais();
        public Splitter splitter1;
        private BindingSource bsArquivos;
        private ToolStripButton tbrEmailContador;
        private ToolStripLabel lblAno;
        private ToolStripComboBox cbAno;
        public ToolStripButton rbRetratoArquivos;

        public ToolStripButton rbPaisagemArquivos;
        public ToolStripButton tbrNFCeA4;
        public ToolStripButton tbrNFCeContinuo;
        private ToolStripButton tbrAbrirPasta;
        private ToolStripLabel toolStripLabel2;
        public ToolStripComboBox cbModelo;
        public ToolStrip toolStrip2;
        private DataColumn dataColumn4;
        private DataGridViewImageColumn colEnviar;
        private DataGridViewImageColumn colPDF;
        private DataGridViewImageColumn ColPesquisar;
        private DataGridViewImageColumn colEmail;
        private DataGridViewImageColumn colCancelar;
        private DataGridViewImageColumn colInutilizar;
        private DataGridViewImageColumn colEstornar;
        private DataGridViewTextBoxColumn notaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn emissao;
        private DataGridViewTextBoxColumn clienteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valor;
        private DataGridViewTextBoxColumn chave;
        private DataGridViewTextBoxColumn arquivoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn protocoloDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn justificativa;
        private DataGridViewTextBoxColumn consultaNFCe;
        private Panel pnEnviarEmail;
        private Panel panel2;
        private PictureBox picFecharCancelar;
        private Label label58;
        public Meus_Controles.TextBox_global txtEmailEnviar;
        public Meus_Controles.BotaoGrad2 btnEnviarEmail;
        public ToolStripButton tbImpMP4200;
        #endregion

        #region Construtor
        /// <summary>
        /// Builds the controls, fills the year list and makes sure the working folders of all three
        /// models exist, so later GetFiles calls have a folder to read.
        /// </summary>
        public Nt_04_00()
        {
            // Must run first: every field used below, including valor, cbAno and dtArquivos, is
            // created inside it.
            InitializeComponent();
            
            valor.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Published before any handler can run so that other screens, and this form's own
            // callers, can reach the instance through Nt_04_00.nt_04_00.
            nt_04_00 = this;

            // Counts down from the current year and stops before 2005, so the oldest year offered
            // is 2006 and the newest is first; the list has current year minus 2005 entries.
            for (int i = DateTime.Now.Year; i > 2005; i--) cbAno.Items.Add(i);

            /* verificar se os caminhos existem */
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\");
            // CaminhoExiste hides creation failures, so a folder that cannot be created is simply
            // absent and the first GetFiles on it throws later.
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\envio\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\envio\temp\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\retorno\");

            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\enviados\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\envio\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\erros\cfe\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\envio\temp\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\retorno\");
            CaminhoExiste(envio_cfe);

            // The NFC-e error folder created here is erros\cfe\, while pasta_erros_nfce points at
            // erros\notas\; that one is created on demand by CarregarArquivos(4).
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\enviados\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\envio\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\erros\cfe\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\envio\temp\");
            CaminhoExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\retorno\");
        }
        #endregion

        #region Funcões auxiliares
        public void cbTipoMonitoracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared by visible text, so the item strings added in cbModelo_SelectedIndexChanged
            // and the designer must keep exactly these spellings.
            switch (cbTipoMonitoracao.Text)
            {
                case "Enviar":
                    tvMesAno.Visible = false;
                    // Loads the files from envio, the send queue of the current model, with no
                    // tree since that folder has no month subfolders.
                    CarregarArquivos(1);
                    colPDF.Visible = false;
                    ColPesquisar.Visible = false;
                    colEmail.Visible = false;
                    colEnviar.Visible = true;
                    colCancelar.Visible = false;
                    colInutilizar.Visible = true;
                    cbAno.Visible = false;
                    lblAno.Visible = false;
                    colEstornar.Visible = true;
                    tbrEmailContador.Visible = false;
                    tbrAbrirPasta.Visible = true;

                    // These later assignments override the ones above in the same case: for CF-e
                    // the void and justification columns are hidden, the send column stays only
                    // for NF-e, and colEstornar ends hidden in this view for every model.
                    colInutilizar.Visible = cbModelo.Text != "CF-e";
                    colEstornar.Visible = false;
                    justificativa.Visible = cbModelo.Text != "CF-e";
                    colEnviar.Visible = cbModelo.Text == "NF-e";

                    break;
                case "Enviados":
                case "Cancelados":
                    // Enviados and Cancelados share one layout; only the loader code differs, 2
                    // reading enviado and 5 reading cancelados_cfe.
                    tvMesAno.Visible = true;

                    if (cbTipoMonitoracao.Text == "Enviados")
                        CarregarArquivos(2);
                    else
                        CarregarArquivos(5);

                    colPDF.Visible = true;
                    ColPesquisar.Visible = true;
                    colEnviar.Visible = false;
                    colEmail.Visible = true;
                    colCancelar.Visible = true;
                    colInutilizar.Visible = false;
                    cbAno.Visible = false;
                    lblAno.Visible = false;
                    colEstornar.Visible = false;
                    tbrEmailContador.Visible = true;
                    tbrAbrirPasta.Visible = true;
                    notaDataGridViewTextBoxColumn.HeaderText = "Nota";
                    justificativa.Visible = true;

                    // CF-e rows have no key search, no PDF and no justification; the number header
                    // becomes "Cupom", and already cancelled coupons lose the cancel button.
                    if (cbModelo.Text == "CF-e")
                    {
                        ColPesquisar.Visible = false;
                        colEmail.Visible = true;
                        chave.Visible = false;
                        colPDF.Visible = false;
                        notaDataGridViewTextBoxColumn.HeaderText = "Cupom";
                        justificativa.Visible = false;

                        colCancelar.Visible = true;
                        if (cbTipoMonitoracao.Text == "Cancelados") colCancelar.Visible = false;
                    }

                    /* expandir arvore */
                    if (tvMesAno.Nodes.Count > 0)
                    {
                        // After CarregarArquivos the first root is the newest year, because the
                        // tree is built from folders sorted by year descending; expanding it shows
                        // its months right away.
                        TreeNode tnRaiz = tvMesAno.Nodes[0];
                        tnRaiz.ExpandAll();
                    }

                    break;
                case "On-line":
                    // CarregarArquivos(3) matches no branch, so it only clears the grid and tree;
                    // files appear once a year is picked in cbAno, whose handler writes them and
                    // calls CarregarArquivos(2).
                    tvMesAno.Visible = true;
                    CarregarArquivos(3);
                    colPDF.Visible = true;
                    ColPesquisar.Visible = true;
                    colEnviar.Visible = false;
                    colEmail.Visible = true;
                    colCancelar.Visible = true;
                    colInutilizar.Visible = false;
                    cbAno.Visible = true;
                    lblAno.Visible = true;
                    colEstornar.Visible = false;
                    tbrEmailContador.Visible = true;
                    tbrAbrirPasta.Visible = false;

                    break;
                case "Notas com erro":
                    tvMesAno.Visible = false;
                    // Lists files from pasta_erros with only the reversal column, which asks the
                    // calling form to undo the order.
                    CarregarArquivos(4);
                    colPDF.Visible = false;
                    ColPesquisar.Visible = false;
                    colEmail.Visible = false;
                    colEnviar.Visible = false;
                    colCancelar.Visible = false;
                    colInutilizar.Visible = false;
                    cbAno.Visible = false;
                    lblAno.Visible = false;
                    colEstornar.Visible = true;
                    tbrEmailContador.Visible = false;
                    tbrAbrirPasta.Visible = true;

                    break;

                case "Pendentes":

                    // Pendentes does not go through CarregarArquivos: it clears dtArquivos itself
                    // and merges notes of this company with an empty protocolo_nfe. Merge matches
                    // columns by name, so only nota, emissao, valor, chave and cliente are filled
                    // and arquivo stays null.
                    dtArquivos.Rows.Clear();

                    dtArquivos.Merge(ConsultaSQL.RetornaDataSet(
                    "SELECT n.nota, n.data_emissao as emissao, CAST(n.total AS varchar) as valor, n.nfe_chave_acesso as chave, d.nome as cliente " +
                      "FROM nota n, diversos d " +
                     "WHERE n.cliente_id = d.record_id " +
                       "AND n.empresa_id =  " + Empresa +
                       " AND n.uso = 21 " +
                       "AND n.modelo_nota = 21 " +
                       "AND n.protocolo_nfe = ''"
                    ).Tables[0]);

                    // valor arrives as text through the CAST in the query. Dots become commas
                    // before parsing, so with a comma-decimal culture "123.5" turns into "123,5",
                    // parses as 123.5 and is stored back as "123,50".
                    for (int i = 0; i < dtArquivos.Rows.Count; i++)
                        dtArquivos.Rows[i]["valor"] = Convert.ToDouble(dtArquivos.Rows[i]["valor"].ToString().Replace(".", ",")).ToString("n2");

                    // Pendentes rows come from the database rather than files, so every file
                    // action column is hidden and only the folder button stays.
                    tvMesAno.Visible = false;
                    colPDF.Visible = false;
                    ColPesquisar.Visible = false;
                    colEmail.Visible = false;
                    colEnviar.Visible = false;
                    colCancelar.Visible = false;
                    colInutilizar.Visible = false;
                    cbAno.Visible = false;
                    lblAno.Visible = false;
                    colEstornar.Visible = false;
                    tbrEmailContador.Visible = false;
                    tbrAbrirPasta.Visible = true;
                    justificativa.Visible = false;

                    break;
            }
        }

        /// <summary>
        /// Reloads the grid for one view code. 1 reads the send folder, checks the numbers against
        /// the database and moves aside files whose note already exists; 2 and 5 build the
        /// year/month tree from subfolders of enviado or cancelados_cfe; 4 reads the error folder.
        /// Any other code leaves the grid and tree empty. It always clears rows and tree first and
        /// ends by sorting the grid by nota descending.
        /// </summary>
        public void CarregarArquivos(int tipo)
        {
            Cursor = Cursors.WaitCursor;
            dtArquivos.Rows.Clear();
            tvMesAno.Nodes.Clear();

            List<string> contas = new List<string>();

            // The designer starts the grid hidden, so every load has to show it.
            gridArquivos.Visible = true;

            if (tipo == 1)
            {
                CaminhoExiste(envio);

                // GetFiles is not recursive, so files inside envio\temp or temp_env are not
                // listed.
                foreach (string st in Directory.GetFiles(envio))
                {
                    FileInfo fi = new FileInfo(st);
                    // Strips the known suffixes so a file named after its key reduces to the bare
                    // key; only names of exactly 44 characters, the length of the chave column,
                    // are read, which skips event and helper files.
                    string nota_at = Path.GetFileNameWithoutExtension(st).Replace("-nfe", "").Replace("-procNFe", "").Replace("-cfe", "").Replace("-nfce", "");

                    if (nota_at.Length == 44)
                    {
                        LeXML(st);
                    }
                }

                // Collects the numbers of the listed files so one query can check them all against
                // the nota table.
                List<int> notas = new List<int>();

                for (int i = 0; i < dtArquivos.Rows.Count; i++)
                    notas.Add(Convert.ToInt32(dtArquivos.Rows[i]["nota"]));

                // Skipping the query when nothing was listed avoids building "in()" with an empty
                // list. With notas 12 and 15 the filter becomes "n.nota in(12,15)".
                if (notas.Count > 0)
                {
                    DataTable dtConsulta = new DataTable();

                    dtConsulta.Merge(ConsultaSQL.RetornaDataSet(
                     "SELECT n.nota, n.protocolo_nfe, n.nfe_chave_acesso " +
                      "FROM nota n " +
                     "WHERE n.empresa_id =  " + Empresa + " AND n.uso = 21 AND n.modelo_nota = 21 " +
                       "AND n.nota in(" + string.Join(",", notas) + ")").Tables[0]);
                  

                    #region mover para temp_env os arquivos cuja nota já existe na base de dados
                    try
                    {
                        // After AcceptChanges every row is Unchanged, so Delete below only marks
                        // it and leaves it in Rows; an Added row would be removed at once and
                        // shift the indexes of the loop.
                        dtArquivos.AcceptChanges();

                        // The destination is always the temp_env folder under the NFC-e envio
                        // path, whatever model is selected.
                        string pastaDestino = Path.Combine(envio_nfce, "temp_env");

                        // Cria o diretório de destino caso não exista
                        if (!Directory.Exists(pastaDestino))
                        {
                            Directory.CreateDirectory(pastaDestino);
                        }

                        for (int i = 0; i < dtArquivos.Rows.Count; i++)
                        {
                            DataRow[] dr;
                            // A match means the number already exists in the database, so the file
                            // is moved out of the send queue and its row marked deleted, which
                            // hides it from the bound grid.
                            dr = dtConsulta.Select("nota = " + dtArquivos.Rows[i]["nota"].ToString());

                            if (dr.Length != 0)
                            {
                                // File.Move throws when the target already exists; the surrounding
                                // catch then ends the loop and the remaining rows keep their
                                // files.
                                File.Move(dtArquivos.Rows[i]["arquivo"].ToString(), Path.Combine(pastaDestino, Path.GetFileName(dtArquivos.Rows[i]["arquivo"].ToString())));
                                dtArquivos.Rows[i].Delete();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                }
            }
            else if ((tipo == 2) || (tipo == 5))
            {

                // tipo 2 reads the sent folder of the current model; tipo 5 always reads the CF-e
                // cancelled folder.
                string caminho = "";

                if (tipo == 2)
                    caminho = Path.Combine(enviado);
                else
                    caminho = Path.Combine(cancelados_cfe);

                CaminhoExiste(caminho);
                
                DataView dView;
                // One row per year and month, holding the full path of the folder that provided
                // it.
                DataTable dtDirs = new DataTable();
                dtDirs.Columns.Add("mes", typeof(int));
                dtDirs.Columns.Add("ano", typeof(int));
                dtDirs.Columns.Add("pasta", typeof(string));

                TreeNode tnAno = null;
                TreeNode tnMes = null;
                List<int> anos = new List<int>();

                // Obtém todos os subdiretórios do diretorio
                foreach (string str in Directory.GetDirectories(caminho))
                {
                    try
                    {
                        // str Contêm o caminho completo do diretorio
                        string strDirName = Path.GetFileName(str);
                        // The first four characters of the folder name are read as the year and
                        // the next two as the month; a shorter or non-numeric name throws and the
                        // empty catch skips that folder.
                        int ano_ = Convert.ToInt32(strDirName.Substring(0, 4));
                        int mes_ = Convert.ToInt32(strDirName.Substring(4, 2));

                        DataRow[] r;
                        // If two folders start with the same year and month, only the first one
                        // found is kept as that month's node.
                        r = dtDirs.Select("ano = " + ano_.ToString() + " AND mes = " + mes_.ToString());

                        if (r.Length == 0)
                        {
                            DataRow nova = dtDirs.NewRow();
                            nova["mes"] = mes_;
                            nova["ano"] = ano_;
                            nova["pasta"] = str;
                            dtDirs.Rows.Add(nova);
                        }
                    }
                    catch
                    {
                    }
                }

                // Constrói as Arvores
                dView = new DataView(dtDirs);
                // Newest year first, and within a year newest month first.
                dView.Sort = "ano desc, mes desc";

                // ToTable builds a new sorted copy on every call. The loop adds a year node only
                // the first time that year is met, and the Select on the sorted copy returns that
                // year's months in the same descending order.
                for (int i = 0; i < dView.ToTable().Rows.Count; i++)
                {
                    if (!anos.Contains(Convert.ToInt32(dView.ToTable().Rows[i]["ano"])))
                    {
                        anos.Add(Convert.ToInt32(dView.ToTable().Rows[i]["ano"]));
                        tnAno = new TreeNode(dView.ToTable().Rows[i]["ano"].ToString(), 0, 0);

                        DataRow[] dr;
                        dr = dView.ToTable().Select("ano = " + dView.ToTable().Rows[i]["ano"].ToString());

                        foreach (DataRow row in dr)
                        {
                            // The node text is the month name from PegaNomeMes; Tag keeps the full
                            // folder path, which tvMesAno_NodeMouseClick reads and
                            // tbrEmailContador_Click uses as the base name of the zip file.
                            tnMes = new TreeNode(padrao.utilitarios.PegaNomeMes((short)Convert.ToInt16(row["mes"]), false, null), 0, 0);
                            tnMes.Tag = row["pasta"].ToString();
                            tnAno.Nodes.Add(tnMes);
                        }

                        tvMesAno.Nodes.Add(tnAno);
                    }
                }

                // Selecting a node from code does not raise NodeMouseClick, so the grid stays
                // empty until the user clicks a month.
                if (tvMesAno.Nodes.Count > 0) tvMesAno.SelectedNode = tvMesAno.Nodes[0];
            }
            else if ( ( tipo == 4 ))
            {
                gridArquivos.Visible = true;
                CaminhoExiste(pasta_erros);

                foreach (string st in Directory.GetFiles(pasta_erros))
                {
                    FileInfo fi = new FileInfo(st);
                    // Only the NF-e suffixes are stripped here, so an error file must reduce to 44
                    // characters after removing "-nfe" or "-procNFe" to be listed.
                    string nota_at = Path.GetFileNameWithoutExtension(st).Replace("-nfe", "").Replace("-procNFe", "");

                    if (nota_at.Length == 44)
                    {
                        LeXML(st);
                    }
                }
            }

            // The sort stays on the binding source, so rows added later by tvMesAno_NodeMouseClick
            // are shown by nota descending as well.
            bsArquivos.Sort = "nota desc";
            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Creates the folder when missing; any error is swallowed so callers go on, and a folder
        /// that could not be created makes the next GetFiles throw instead.
        /// </summary>
        private void CaminhoExiste(string pasta)
        {
            try
            {
                if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
            }
            catch
            {
            }
        }
        private static bool EnderecoWeb(string endereco)
        {
            Uri uri;
            return Uri.TryCreate((endereco ?? "").Trim(), UriKind.Absolute, out uri) &&
                   (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// Loads the files of one month folder. Year nodes have no Tag, so clicking one just clears
        /// the grid. Each name is stripped of known suffixes; 44-character names are read through
        /// LeXML, and names containing the cancellation event marker supply a note number that
        /// paints its row red afterwards.
        /// </summary>
        private void tvMesAno_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            List<int> cancelamento = new List<int>();
            dtArquivos.Rows.Clear();

            if (e.Node.Tag != null)
            {
                CaminhoExiste(e.Node.Tag.ToString());

                foreach (string st in Directory.GetFiles(e.Node.Tag.ToString()))
                {
                    FileInfo fi = new FileInfo(st);
                    List<string> ListCanceladas = new List<string>();
                    // The suffixes removed here cover NF-e, NFC-e, CF-e and cancellation files, so
                    // a file of any of them named after its key reduces to the bare key.
                    string nota = Path.GetFileNameWithoutExtension(st).Replace("-nfe", "").Replace("-procNFe", "").Replace("CFe", "").Replace("-canc","").Replace("-procNFCe", "");

                    if (nota.Length == 44)
                    {
                        ListCanceladas.Add(nota.Substring(25, 9));
                        LeXML(st);
                    }
                    // An event file keeps its marker after stripping, so its length is not 44; the
                    // nine characters at offset 25 of the name are taken as the note number and
                    // compared with the nota column below.
                    if (nota.Contains("110111-procEventoNFe"))
                    {
                        cancelamento.Add(Convert.ToInt32(nota.Substring(25, 9)));
                    }
                }

                if (cancelamento.Count>0)
                {
                    // The grid is bound to dtArquivos, so its rows already exist here and can be
                    // matched by the nota cell.
                    for (int i = 0; i < gridArquivos.Rows.Count; i++)
                    {
                        if (cancelamento.Contains(Convert.ToInt32(gridArquivos.Rows[i].Cells["notaDataGridViewTextBoxColumn"].Value)))
                        {
                            // The red back colour is the cancellation marker: colPDF, colEmail,
                            // colCancelar and justificativa all skip rows painted this way.
                            gridArquivos.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }

                

                bsArquivos.MoveFirst();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking the splitter collapses the list panel to 0 pixels or restores it to 200.
        /// </summary>
        private void splitter1_DoubleClick(object sender, EventArgs e)
        {
            if (pnArquivosXML.Height == 0)
                pnArquivosXML.Height = 200;
            else
                pnArquivosXML.Height = 0;
        }

        /// <summary>
        /// Reads one XML file into a new dtArquivos row, using the tags of the model chosen in
        /// cbModelo. The row is added only when the CNPJ read from emit matches the CNPJ in the
        /// settings or the fixed value 11111111111111, so files of other companies in the same
        /// folder are left out. Only XmlException is caught here; any other exception, such as a
        /// missing required element, goes up to the caller.
        /// </summary>
        private void LeXML(string path_)
        {
            string cnpjEmpresa = Mestre.Properties.Settings.Default.SettingCnpj;
            string cpfCnpjEmit = "";
            string NotaFiscal  = "";
            string HoraEmit    = "";
            string cpfCnpjDest = "";

            try
            {
                if (File.Exists(path_))
                {
                    DataRow r = dtArquivos.NewRow();
                    // The full path is kept so that later actions can attach the file to e-mails
                    // or move it to temp_env.
                    r["arquivo"] = path_;

                    XmlDocument doc = new XmlDocument();
                    doc.Load(path_);
                    // Assigning InnerXml re-parses the document, here without its line breaks.
                    doc.InnerXml = doc.InnerXml.Replace("\n", "");

                    // NF-e and NFC-e share one layout, so one branch serves both.
                    if (cbModelo.Text == "NF-e" || cbModelo.Text == "NFC-e")
                    {
                        XmlNodeList list = doc.GetElementsByTagName("NFe");
                        XmlNodeList protocolo = doc.GetElementsByTagName("protNFe");

                        #region protocolo
                        // The protocol number comes from protNFe/infProt/nProt; a file without
                        // protNFe leaves protocolo empty, and with several infProt the last one
                        // wins.
                        if (protocolo.Count > 0)
                        {
                            foreach (XmlNode node in protocolo)
                            {
                                XmlElement temp = (XmlElement)node;
                                XmlNodeList lista = temp.GetElementsByTagName("infProt");

                                foreach (XmlNode n in lista)
                                {
                                    XmlElement t = (XmlElement)n;
                                    r["protocolo"] = t.GetElementsByTagName("nProt")[0].InnerText;
                                }
                            }

                            // Only NFC-e has infNFeSupl; the qrCode text, stripped of its CDATA
                            // markers, is kept for ColPesquisar. The inner catch keeps a file with
                            // infNFeSupl but no qrCode from losing its row.
                            try
                            {
                                XmlNodeList lista2 = doc.GetElementsByTagName("infNFeSupl");

                                foreach (XmlNode n in lista2)
                                {
                                    XmlElement t = (XmlElement)n;
                                    XmlNodeList Lqr = t.GetElementsByTagName("qrCode");
                                    r["consultaNFCe"] = Lqr[0].InnerXml.Replace("<![CDATA[", "").Replace("]]>", "");
                                }
                            }
                            catch
                            {
                            }
                        }
                        #endregion

                        #region nro nota chave emissao saiu hora valor destino
                        foreach (XmlNode node in list)
                        {
                            XmlElement temp = (XmlElement)node;
                            // The key is the Id attribute of infNFe with its "NFe" prefix removed,
                            // the same value as the file name without suffix.
                            r["chave"] = temp.GetElementsByTagName("infNFe")[0].Attributes["Id"].InnerText.Replace("NFe", "");

                            XmlNodeList list2 = temp.GetElementsByTagName("ide");

                            foreach (XmlNode n in list2)
                            {
                                XmlElement t = (XmlElement)n;

                                NotaFiscal = t.GetElementsByTagName("nNF")[0].InnerText;

                                try
                                {
                                    HoraEmit = t.GetElementsByTagName("hSaiEnt")[0].InnerText;
                                }
                                catch
                                {
                                    try
                                    {
                                        HoraEmit = Convert.ToDateTime(t.GetElementsByTagName("dhSaiEnt")[0].InnerText).ToString("HH:mm:ss");
                                    }
                                    catch
                                    {
                                        HoraEmit = DateTime.Now.ToString("HH:mm:ss");
                                    }
                                }

                                // nNF is text; the DataRow converts it to the int type of the nota
                                // column.
                                r["nota"] = t.GetElementsByTagName("nNF")[0].InnerText;

                                try
                                {
                                    // dEmi is read first and dhEmi when it is missing; either is
                                    // formatted as dd/MM/yyyy and then parsed back by the DateTime
                                    // column. If neither exists the exception leaves this method.
                                    r["emissao"] = Convert.ToDateTime(t.GetElementsByTagName("dEmi")[0].InnerText).ToString("dd/MM/yyyy");
                                }
                                catch
                                {
                                    r["emissao"] = Convert.ToDateTime(t.GetElementsByTagName("dhEmi")[0].InnerText).ToString("dd/MM/yyyy");
                                }
                            }

                            XmlNodeList list3 = temp.GetElementsByTagName("total");

                            foreach (XmlNode n in list3)
                            {
                                XmlElement t = (XmlElement)n;
                                // vNF keeps its digits with the dot replaced by a comma, so
                                // "150.00" is stored as the text "150,00"; valor has no data type,
                                // so the N2 format of the grid column does not change it.
                                r["valor"] = t.GetElementsByTagName("vNF")[0].InnerText.Replace(".", ",");
                            }

                            XmlNodeList list4 = temp.GetElementsByTagName("emit");

                            foreach (XmlNode n in list4)
                            {
                                XmlElement t = (XmlElement)n;
                                // cpfCnpjDest receives the emitter's CNPJ, upper-cased; it is the
                                // value compared with the settings CNPJ at the end.
                                cpfCnpjEmit = t.GetElementsByTagName("CNPJ")[0].InnerText.ToUpper();
                                cpfCnpjDest = cpfCnpjEmit;
                            }

                            XmlNodeList list5 = temp.GetElementsByTagName("dest");

                            foreach (XmlNode n in list5)
                            {
                                XmlElement t = (XmlElement)n;
                                // Without a dest element cliente stays empty, which is the case
                                // for an NFC-e issued to an unidentified consumer.
                                r["cliente"] = t.GetElementsByTagName("xNome")[0].InnerText.ToUpper();
                            }

                        }
                        #endregion
                    }
                    else if (cbModelo.Text == "CF-e")
                    {
                        XmlNodeList list;

                        // The Enviados view reads CFe elements; any other view, such as
                        // Cancelados, reads CFeCanc.
                        if (cbTipoMonitoracao.Text == "Enviados")
                            list = doc.GetElementsByTagName("CFe");
                        else
                            list = doc.GetElementsByTagName("CFeCanc");

                        foreach (XmlNode node in list)
                        {
                            XmlElement temp = (XmlElement)node;
                            // The key comes from the infCFe Id attribute without its "CFe" prefix
                            // and is written to chave below.
                            string nota = temp.GetElementsByTagName("infCFe")[0].Attributes["Id"].InnerText.Replace("CFe", "");

                            XmlNodeList list2 = temp.GetElementsByTagName("ide");

                            foreach (XmlNode n in list2)
                            {
                                XmlElement t = (XmlElement)n;

                                try
                                {
                                    HoraEmit = t.GetElementsByTagName("hEmi")[0].InnerText;
                                }
                                catch
                                {
                                    try
                                    {
                                        HoraEmit = Convert.ToDateTime(t.GetElementsByTagName("dhSaiEnt")[0].InnerText).ToString("HH:mm:ss");
                                    }
                                    catch
                                    {
                                        HoraEmit = DateTime.Now.ToString("HH:mm:ss");
                                    }
                                }

                                r["nota"] = t.GetElementsByTagName("nCFe")[0].InnerText;
                                r["chave"] = nota;

                                try
                                {
                                    // dEmi is compact: characters 6 and 7 give the day, 4 and 5
                                    // the month and 0 to 3 the year, rebuilt as dd/MM/yyyy. A
                                    // missing or short value falls back to today's date.
                                    r["emissao"] = t.GetElementsByTagName("dEmi")[0].InnerText.Substring(6, 2) + "/" + t.GetElementsByTagName("dEmi")[0].InnerText.Substring(4, 2) + "/" + t.GetElementsByTagName("dEmi")[0].InnerText.Substring(0, 4);
                                }
                                catch (Exception)
                                {
                                    r["emissao"] = DateTime.Now.ToString("dd/MM/yyyy");
                                }
                            }

                            XmlNodeList list3 = temp.GetElementsByTagName("emit");

                            foreach (XmlNode n in list3)
                            {
                                XmlElement t = (XmlElement)n;
                                try
                                {
                                    // A CF-e without an emitter CNPJ leaves the compared value
                                    // empty instead of throwing.
                                    cpfCnpjDest = t.GetElementsByTagName("CNPJ")[0].InnerText.ToUpper();
                                }
                                catch (Exception)
                                {
                                    cpfCnpjDest = "";
                                }
                            }

                            XmlNodeList list4 = temp.GetElementsByTagName("dest");

                            foreach (XmlNode n in list4)
                            {
                                XmlElement t = (XmlElement)n;

                                try
                                {
                                    r["cliente"] = t.GetElementsByTagName("xNome")[0].InnerText.ToUpper();
                                }
                                catch (Exception)
                                {
                                    // A CF-e whose dest has no name is listed as "CONSUMIDOR".
                                    r["cliente"] = "CONSUMIDOR";
                                }
                            }

                            XmlNodeList list5 = temp.GetElementsByTagName("total");

                            foreach (XmlNode n in list5)
                            {
                                XmlElement t = (XmlElement)n;
                                // vCFe gets the same dot-to-comma change as vNF.
                                r["valor"] = t.GetElementsByTagName("vCFe")[0].InnerText.Replace(".", ",");
                            }


                        }
                    }

                    // The row is added only here, after all fields are read, so a file that throws
                    // midway adds nothing.
                    if ((cnpjEmpresa == cpfCnpjDest) || cpfCnpjDest == "11111111111111") dtArquivos.Rows.Add(r);
                }
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        /// Handles every click on a data cell; header clicks have a negative index and are ignored.
        /// In the Enviados and Cancelados views it first loads the clicked note into the calling
        /// form, then acts according to the clicked column.
        /// </summary>
        private void gridArquivos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                if (cbTipoMonitoracao.Text == "Enviados")
                {
                    try
                    {
                        // With Nt_02_00 the note is looked up by number, key and company, and its
                        // order is loaded in that form by simulating Return in txtPedido; that
                        // also fills the report the viewer shows.
                        if (Chamando == "Nt_02_00")
                        {
                            // An empty txtNota counts as 0, so the first click always loads;
                            // clicking the note already shown only hides the print and export
                            // buttons.
                            if (Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value) !=
                                       Convert.ToInt32(string.IsNullOrEmpty(Nt_02_00.nt_02_00.txtNota.Text.Trim()) ? "0" : Nt_02_00.nt_02_00.txtNota.Text.Trim()))
                            {
                                DataTable dt = ConsultaSQL.RetornaDataSet(
                                    "SELECT pedido, nota,nfe_chave_acesso " +
                                    "FROM nota " +
                                    "WHERE nota =  " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " AND uso = 22 " +
                                    "AND empresa_id =  " + Empresa + " AND nfe_chave_acesso = '" + Convert.ToString(gridArquivos.CurrentRow.Cells["chave"].Value).Replace("'", "''") + "'").Tables[0];

                                if (dt.Rows.Count > 0)
                                {
                                    Nt_02_00.nt_02_00.txtPedido.Text = dt.Rows[0]["pedido"].ToString();
                                    Nt_02_00.nt_02_00.txtPedido_PreviewKeyDown(Nt_02_00.nt_02_00.txtPedido, new PreviewKeyDownEventArgs(Keys.Return));
                                    Nt_02_00.nt_02_00.tabMae.SelectedTab = Nt_02_00.nt_02_00.tabMonitoracao;

                                    crArquivos.ShowPrintButton = true;
                                    crArquivos.ShowExportButton = true;
                                    rbRetratoArquivos.Enabled = true;
                                    rbPaisagemArquivos.Enabled = true;
                                    tbrNFCeA4.Enabled = true;
                                    tbrNFCeContinuo.Enabled = true;
                                }
                                else
                                {
                                    MessageBox.Show("Cupom não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                crArquivos.ShowPrintButton = false;
                                crArquivos.ShowExportButton = false;
                            }
                        }
                    }
                    catch
                    {
                        // This block runs only when the try above throws. With Chamando "Nt_08_00"
                        // the try does nothing and raises no error, so for NFC-e the sync happens
                        // through gridArquivos_CellDoubleClick instead.
                        if (Chamando == "Nt_08_00")
                        {
                            if (Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value) !=
                                       Convert.ToInt32(string.IsNullOrEmpty(Nt_08_00.nt_08_00.txtNota.Text.Trim()) ? "0" : Nt_08_00.nt_08_00.txtNota.Text.Trim()))
                            {
                                Nt_08_00.nt_08_00.txtNota.Text = gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString();
                                Nt_08_00.nt_08_00.txtNota_PreviewKeyDown("txtNota", new PreviewKeyDownEventArgs(Keys.Return));
                                Nt_08_00.nt_08_00.tabMae.SelectedTab = Nt_08_00.nt_08_00.tabMonitoracao;

                                crArquivos.ShowPrintButton = true;
                                crArquivos.ShowExportButton = true;
                                rbRetratoArquivos.Enabled = true;
                                rbPaisagemArquivos.Enabled = true;
                                tbrNFCeA4.Enabled = true;
                                tbrNFCeContinuo.Enabled = true;

                                if (cbModelo.Text == "NFC-e")
                                {
                                    tbrNFCeA4.Enabled = true;
                                    tbrNFCeContinuo.Enabled = true;
                                    tbImpMP4200.Enabled = true;
                                }
                            }
                            else
                            {
                                crArquivos.ShowPrintButton = false;
                                crArquivos.ShowExportButton = false;
                            }
                        }
                    }

                    if (cbTipoMonitoracao.Text == "Notas com erro") gridArquivos.CurrentRow.Cells["justificativa"].Value = Nt_02_00.nt_02_00.dtNota.Rows[0]["motivo_erro_retorno_nfe"].ToString();

                    if (cbTipoMonitoracao.Text == "Enviados")
                    {
                        crArquivos.ShowPrintButton = true;
                        crArquivos.ShowExportButton = true;
                    }

                }
                else if (cbTipoMonitoracao.Text == "Cancelados")
                {
                    // The grid number is matched against numero of the uso 22 notes, and the
                    // matching nota is what gets loaded in Nt_02_00, whatever Chamando holds.
                    int nNota = 0;

                    DataTable dtCancelados = ConsultaSQL.RetornaDataSet("SELECT numero,nota FROM nota WHERE uso = 22 and numero = " + Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value) + " and empresa_id = " + Empresa).Tables[0];

                    if (dtCancelados.Rows.Count > 0)
                    {
                        nNota = Convert.ToInt32(dtCancelados.Rows[0]["nota"]);
                        // As above, the caller is reloaded only when its note differs from the
                        // clicked one.
                        if (nNota != Convert.ToInt32(string.IsNullOrEmpty(Nt_02_00.nt_02_00.txtNota.Text.Trim()) ? "0" : Nt_02_00.nt_02_00.txtNota.Text.Trim()))
                        {
                            Nt_02_00.nt_02_00.txtNota.Text = nNota.ToString();
                            Nt_02_00.nt_02_00.txtNota_PreviewKeyDown("txtNota", new PreviewKeyDownEventArgs(Keys.Return));
                            Nt_02_00.nt_02_00.tabMae.SelectedTab = Nt_02_00.nt_02_00.tabMonitoracao;

                            crArquivos.ShowPrintButton = true;
                            crArquivos.ShowExportButton = true;
                            rbRetratoArquivos.Enabled = true;
                            rbPaisagemArquivos.Enabled = true;
                            tbrNFCeA4.Enabled = true;
                            tbrNFCeContinuo.Enabled = true;
                            tbImpMP4200.Enabled = true;

                        }
                        else
                        {
                            crArquivos.ShowPrintButton = false;
                            crArquivos.ShowExportButton = false;
                        }
                    }
                }

                // Dispatched by column name; clicks on other data columns end here with nothing
                // more done.
                switch (gridArquivos.Columns[e.ColumnIndex].Name)
                {
                    case "colEnviar":

                        // Sending fills MontaNFe.nota_gerando and chave_acesso of the caller
                        // before EnviarNotaSefaz, then reloads that note in the caller by
                        // simulating Return in txtNota.
                        if (DialogResult.Yes == MessageBox.Show("Deseja enviar a nota " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " para o sefaz?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            Cursor = Cursors.WaitCursor;
                            
                            if (Chamando == "Nt_02_00")
                            {
                                Nt_02_00.nt_02_00.MontaNFe.nota_gerando = Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value);
                                Nt_02_00.nt_02_00.MontaNFe.chave_acesso = gridArquivos.CurrentRow.Cells["chave"].Value.ToString();
                                Nt_02_00.nt_02_00.MontaNFe.EnviarNotaSefaz();
                                Nt_02_00.nt_02_00.txtNota.Text = gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString();
                                Nt_02_00.nt_02_00.txtNota_PreviewKeyDown("txtNota",new PreviewKeyDownEventArgs(Keys.Return));
                            }
                            else if (Chamando == "Nt_08_00")
                            {
                                Nt_08_00.nt_08_00.MontaNFe.nota_gerando = Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value);
                                Nt_08_00.nt_08_00.MontaNFe.chave_acesso = gridArquivos.CurrentRow.Cells["chave"].Value.ToString();
                                Nt_08_00.nt_08_00.MontaNFe.EnviarNotaSefaz();
                                Nt_08_00.nt_08_00.txtNota.Text = gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString();
                                Nt_08_00.nt_08_00.txtNota_PreviewKeyDown("txtNota", new PreviewKeyDownEventArgs(Keys.Return));
                            }
                            
                            // Index 1 is "Enviados" in the NF-e and NFC-e lists; setting it fires
                            // cbTipoMonitoracao_SelectedIndexChanged, which leaves the send view
                            // and rebuilds the tree.
                            cbTipoMonitoracao.SelectedIndex = 1;
                            crArquivos.ShowPrintButton = true;
                            crArquivos.ShowExportButton = true;
                            Cursor = Cursors.Default;
                        }

                        break;

                    case "ColPesquisar":
                        // A row without a key does nothing. For Nt_02_00 the key is copied to the
                        // clipboard and the national portal is chosen by Ambiente_nota, 1 picking
                        // one address and any other value the other; for other callers, or if that
                        // path throws, the NFC-e QR code address of the row is used.
                        if (!string.IsNullOrEmpty(gridArquivos.CurrentRow.Cells["chave"].Value.ToString()))
                        {
                            Process consultaChave = new Process();

                            try
                            {
                                if (Chamando == "Nt_02_00")
                                {
                                    Clipboard.Clear();
                                    Clipboard.SetText(gridArquivos.CurrentRow.Cells["chave"].Value.ToString());
                                    MessageBox.Show("PRESSIONE Ctrl + V ná página da SEFAZ para colar a chave de acesso !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    if (Nt_02_00.nt_02_00.Configuracoes.Ambiente_nota == 1)
                                        consultaChave.StartInfo = new ProcessStartInfo("http://www.nfe.fazenda.gov.br/portal/consulta.aspx?tipoConsulta=completa&tipoConteudo=XbSeqxE8pl8=");
                                    else
                                        consultaChave.StartInfo = new ProcessStartInfo("http://hom.nfe.fazenda.gov.br/portal/consulta.aspx?tipoConsulta=completa&tipoConteudo=XbSeqxE8pl8=");
                                }
                                else
                                {
                                    consultaChave.StartInfo = new ProcessStartInfo(gridArquivos.CurrentRow.Cells["consultaNFCe"].Value.ToString()); 
                                }
                            }
                            catch
                            {
                                consultaChave.StartInfo = new ProcessStartInfo(gridArquivos.CurrentRow.Cells["consultaNFCe"].Value.ToString());
                            }

                            // The process starts only when EnderecoWeb accepts the chosen address,
                            // so an empty or non-web QR code opens nothing.
                            if (EnderecoWeb(consultaChave.StartInfo.FileName)) consultaChave.Start();
                        }
                        break;

                    case "chave":

                        // Clicking the key cell copies it for pasting; only with Nt_08_00 is a
                        // consultation page then opened, chosen by Ambiente_nota the same way.
                        Clipboard.Clear();
                        Clipboard.SetText(gridArquivos.CurrentRow.Cells["chave"].Value.ToString());

                        MessageBox.Show("PRESSIONE Ctrl + V ná página da SEFAZ para colar a chave de acesso !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information );

                        if (Chamando == "Nt_08_00")
                        {
                            if (Nt_08_00.nt_08_00.Configuracoes.Ambiente_nota == 1)
                                Process.Start("https://www.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaPublica.aspx");
                            else
                                Process.Start("https://www.homologacao.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaPublica.aspx");
                        }

                        break;

                    case "colPDF":

                        // Cancelled rows are skipped. The PDF is named after the key in the chosen
                        // folder and is whatever report the viewer holds, which the row sync and
                        // the orientation buttons put there.
                        if (gridArquivos.CurrentRow.DefaultCellStyle.BackColor != Color.Red)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja gerar o PDF da nota " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                try
                                {
                                    FolderBrowserDialog pastaDestino = new FolderBrowserDialog();

                                    if (DialogResult.OK == pastaDestino.ShowDialog())
                                    {
                                        string nome_pdf = pastaDestino.SelectedPath + @"\" + gridArquivos.CurrentRow.Cells["chave"].Value.ToString() + ".pdf";
                                        CriaPDF(nome_pdf);

                                        if (DialogResult.Yes == MessageBox.Show("Arquivo gerado com sucesso! Deseja visualizá-lo?", "Criar PDF", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) Process.Start(nome_pdf);
                                    }
                                }
                                catch (IOException io)
                                {
                                    MessageBox.Show(io.Message, "Erro de entrada e saída!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        break;

                    case "colEmail":

                        if (gridArquivos.CurrentRow.DefaultCellStyle.BackColor != Color.Red)
                        {
                            // The panel is filled from the caller's drCliente, loaded by the row
                            // sync; email_nfe is preferred and email is the fallback, and
                            // drCliente must hold at least one row.
                            pnEnviarEmail.Visible = true;
                            DataRow[] cliente = Chamando == "Nt_08_00" ? Nt_08_00.nt_08_00.drCliente : Nt_02_00.nt_02_00.drCliente;

                            if (!string.IsNullOrEmpty(cliente[0]["email_nfe"].ToString()))
                            {
                                txtEmailEnviar.Text = cliente[0]["email_nfe"].ToString();
                            }
                            else
                            {
                                txtEmailEnviar.Text = cliente[0]["email"].ToString();
                            }

                            btnEnviarEmail.Enabled = true;
                            txtEmailEnviar.Focus();
                        }

                        break;

                    case "colCancelar":

                        // Cancelling needs a justification in the row and skips rows already
                        // painted red as cancelled.
                        if (gridArquivos.CurrentRow.DefaultCellStyle.BackColor != Color.Red)
                        {
                            if (gridArquivos.CurrentRow.Cells["justificativa"].Value != null)
                            {
                                bool bSeguir = true;

                                // When utilitarios.dateDiff in days between the emission date and
                                // today is above 1, the user must confirm before trying anyway.
                                if (padrao.utilitarios.dateDiff('d', Convert.ToDateTime(gridArquivos.CurrentRow.Cells["emissao"].Value), DateTime.Now.Date) > 1)
                                    bSeguir = (DialogResult.Yes == MessageBox.Show("O prazo máximo para cancelamento de notas é 24 horas, deseja tentar cancelá-la mesmo assim?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                                
                                if (bSeguir)
                                {
                                    if (DialogResult.Yes == MessageBox.Show("Deseja realmente cancelar a nota? Não é possível desfazer esta ação!", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    // Pa_08_00 checks the cash register; its dialog is shown only
                                    // when primeira_entrada_caixa is empty, and verifica_caixa
                                    // must return an id above zero before anything is sent.
                                    padrao.Pa_08_00 p8 = new padrao.Pa_08_00(Name);

                                    if (string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa))
                                    {
                                        p8.ShowDialog();
                                        caixa_id = p8.verifica_caixa();

                                        if (caixa_id > 0)
                                        {
                                            Cursor = Cursors.WaitCursor;
                                            if (Chamando == "Nt_02_00")
                                            {
                                                // The emission type is the first character of the
                                                // caller's cbTipoEmissao text, so a text starting
                                                // with "1" gives 1; a text not starting with a digit
                                                // throws.
                                                int tipo_consulta = Convert.ToInt32(Nt_02_00.nt_02_00.cbTipoEmissao.Text.Substring(0, 1));
                                                Nt_02_00.nt_02_00.MontaNFe.cancelar_nota(tipo_consulta, Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value), gridArquivos.CurrentRow.Cells["chave"].Value.ToString(), gridArquivos.CurrentRow.Cells["protocoloDataGridViewTextBoxColumn"].Value.ToString(), gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString(), caixa_id);
                                            }
                                            else if (Chamando == "Nt_08_00")
                                            {
                                                int tipo_consulta = Convert.ToInt32(Nt_08_00.nt_08_00.cbTipoEmissao.Text.Substring(0, 1));
                                                Nt_08_00.nt_08_00.MontaNFe.cancelar_nfce(tipo_consulta, Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value), gridArquivos.CurrentRow.Cells["chave"].Value.ToString(), gridArquivos.CurrentRow.Cells["protocoloDataGridViewTextBoxColumn"].Value.ToString(), gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString(), caixa_id);
                                            }
                                            Cursor = Cursors.Default;
                                        }
                                    }
                                    else
                                    {

                                        // This path skips the dialog and only reads the register
                                        // id.
                                        caixa_id = p8.verifica_caixa();

                                        if (caixa_id > 0)
                                        {
                                            Cursor = Cursors.WaitCursor;
                                            if (Chamando == "Nt_02_00")
                                            {
                                                int tipo_consulta = Convert.ToInt32(Nt_02_00.nt_02_00.cbTipoEmissao.Text.Substring(0, 1));
                                                Nt_02_00.nt_02_00.MontaNFe.cancelar_nota(tipo_consulta, Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value), gridArquivos.CurrentRow.Cells["chave"].Value.ToString(), gridArquivos.CurrentRow.Cells["protocoloDataGridViewTextBoxColumn"].Value.ToString(), gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString(), caixa_id);
                                            }
                                            else if (Chamando == "Nt_08_00")
                                            {
                                                // For NFC-e the order linked to the note through
                                                // caixa_movimento must exist; if it is still flagged
                                                // em_uso it is released before the cancel call, and
                                                // with no match nothing is cancelled.
                                                DataTable dt = ConsultaSQL.RetornaDataSet(
                                                "SELECT cx.nota, cx.pedido, p.em_uso, p.record_id " +
                                                 "FROM caixa_movimento cx, pedido p " +
                                                "WHERE p.pedido = cx.pedido AND p.empresa_id = cx.empresa_id AND p.uso = cx.uso " +
                                                  "AND cx.empresa_id = " + Empresa + " AND cx.nota = " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " AND cx.uso = 1 AND cx.modelo_nota = 21 ").Tables[0];

                                                if (dt.Rows.Count > 0)
                                                {
                                                    if (Convert.ToBoolean(dt.Rows[0]["em_uso"]))
                                                    {
                                                        long update = ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE empresa_id = " + Empresa + " AND record_id = " + dt.Rows[0]["record_id"]);
                                                    }

                                                    int tipo_consulta = Convert.ToInt32(Nt_08_00.nt_08_00.cbTipoEmissao.Text.Substring(0, 1));
                                                    Nt_08_00.nt_08_00.MontaNFe.cancelar_nfce(tipo_consulta, Convert.ToInt32(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value), gridArquivos.CurrentRow.Cells["chave"].Value.ToString(), gridArquivos.CurrentRow.Cells["protocoloDataGridViewTextBoxColumn"].Value.ToString(), gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString(), caixa_id);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Pedido não localizado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            Cursor = Cursors.Default;
                                        }
                                    }

                                }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Digite a justificativa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        break;

                    case "colInutilizar":
                        // Voiding also needs a justification, and the register dialog is shown
                        // only when primeira_entrada_caixa is empty.
                        if (gridArquivos.CurrentRow.Cells["justificativa"].Value != null)
                        {
                            if (DialogResult.Yes == MessageBox.Show("Deseja inutilizar a nota " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " no sefaz? Não será possível recuperar este número depois!", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                
                                padrao.Pa_08_00 p8 = new padrao.Pa_08_00(Name);

                                if (string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa))
                                {
                                    p8.ShowDialog();
                                }
                                caixa_id = p8.verifica_caixa();

                                if (caixa_id > 0)
                                {
                                    Cursor = Cursors.WaitCursor;
                                    if (Chamando == "Nt_02_00")
                                    {
                                        int tipo_consulta = Convert.ToInt32(Nt_02_00.nt_02_00.cbTipoEmissao.Text.Substring(0, 1));
                                        // The environment and the state code must be set on the
                                        // caller's nfe object before the request; the state code
                                        // is the first two digits of the code codigo_municipio
                                        // returns for the emitter's state.
                                        Nt_02_00.nt_02_00.nfe.vAmbiente = Nt_02_00.nt_02_00.Configuracoes.Ambiente_nota;
                                        Nt_02_00.nt_02_00.nfe.vUF = Convert.ToInt32(Nt_02_00.nt_02_00.nfe.codigo_municipio(Nt_02_00.nt_02_00.drEmitente[0]["estado"].ToString()).ToString().Substring(0, 2));

                                        // Builds the void id from state code, two-digit year,
                                        // CNPJ, model ("55" for NF-e, otherwise "65"), series
                                        // padded to 3 and the number padded to 9, twice, since the
                                        // range starts and ends at the same number. Number 37
                                        // becomes "000000037000000037" at the end.
                                        StringBuilder nfeInut = new StringBuilder();
                                        nfeInut.Append(Nt_02_00.nt_02_00.nfe.vUF);
                                        nfeInut.Append(DateTime.Now.ToString("yy"));
                                        nfeInut.Append(Mestre.Properties.Settings.Default.SettingCnpj.Trim());
                                        nfeInut.Append(Nt_02_00.nt_02_00.cbModelo.Text == "NF-e" ? "55" : "65");
                                        nfeInut.Append(Nt_02_00.nt_02_00.Configuracoes.Serie_nota.PadLeft(3, '0'));
                                        nfeInut.Append(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString().PadLeft(9, '0'));
                                        nfeInut.Append(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString().PadLeft(9, '0'));

                                        Nt_02_00.nt_02_00.nfe.inutilizacao(nfeInut.ToString(),
                                                                           Nt_02_00.nt_02_00.Configuracoes.Serie_nota.PadLeft(3, '0'),
                                                                           gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(),
                                                                           gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(),
                                                                           gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString());

                                        string xMotivo = string.Empty;
                                        bool bInutilizada = false;
                                        try
                                        {
                                            // The reply is read from nota_eletronica\retorno\
                                            // under the same id with "-inu.xml"; if that file is
                                            // missing Load throws and the catch logs the error and
                                            // reports it.
                                            String strArqXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\retorno\\" + nfeInut.ToString() + "-inu.xml";

                                            XmlDocument xmlRecebEnvio = new XmlDocument();
                                            xmlRecebEnvio.Load(strArqXml);

                                            XmlNodeList retInfNFe = xmlRecebEnvio.GetElementsByTagName("retInutNFe");
                                            foreach (XmlNode retInfRecNode in retInfNFe)
                                            {
                                                XmlElement retInfRecElemento = (XmlElement)retInfRecNode;
                                                XmlNodeList LinfInut = retInfRecElemento.GetElementsByTagName("infInut");
                                                foreach (XmlNode N in LinfInut)
                                                {
                                                    XmlElement tI = (XmlElement)N;
                                                    xMotivo = tI.GetElementsByTagName("xMotivo")[0].InnerText;
                                                    // A cStat of 102 is the only value treated as
                                                    // success; xMotivo keeps the text of the last
                                                    // infInut read and is shown to the user either way.
                                                    if (Convert.ToInt32(tI.GetElementsByTagName("cStat")[0].InnerText) == 102) bInutilizada = true;
                                                }
                                            }

                                            // The reply file is deleted once read, whether or not
                                            // it reported success.
                                            System.IO.FileInfo fi = new System.IO.FileInfo(strArqXml);
                                            // Delete the file.
                                            fi.Delete();

                                            if (bInutilizada)
                                            {
                                                // Creating the estorno object is the call that
                                                // matters; the variable is not read again. The nota
                                                // update then marks the uso 6, modelo 9 note with
                                                // status false and the justification, with single
                                                // quotes doubled.
                                                estorno id = new estorno(Name, gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(), 9, Empresa, caixa_id);
                                                ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false, motivo_cancelamento = '" + gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString().Replace("'", "''") + "' WHERE nota = " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " and uso = 6 and empresa_id = " + Empresa + " and modelo_nota = 9");
                                            }

                                            // An empty xMotivo means no infInut was found in the
                                            // reply.
                                            if (xMotivo == string.Empty)
                                                MessageBox.Show("Não foi possíver ler o retorno da inutilização !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else
                                            {
                                                MessageBox.Show(xMotivo, "SITUAÇÃO DA INUTILIZAÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        catch (Exception e1)
                                        {
                                            sql_padrao1 sql1 = new sql_padrao1();
                                            sql1.relata_erros(Name, e1.Message, "gridArquivos_CellClick()", e1.StackTrace);
                                            MessageBox.Show("Problemas na recepção do arquivo retorno !!!\n\n" + e1.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // The NFC-e path also loads the certificate with
                                        // pega_certificado before the request, always uses model
                                        // "65" and series Serie_nfce, and reads its reply from
                                        // nfce\retorno\.
                                        int tipo_consulta = Convert.ToInt32(Nt_08_00.nt_08_00.cbTipoEmissao.Text.Substring(0, 1));
                                        Nt_08_00.nt_08_00.nfe.oCertificado = Nt_08_00.nt_08_00.MontaNFe.pega_certificado();
                                        Nt_08_00.nt_08_00.nfe.vAmbiente = Nt_08_00.nt_08_00.Configuracoes.Ambiente_nota;
                                        Nt_08_00.nt_08_00.nfe.vUF = Convert.ToInt32(Nt_08_00.nt_08_00.nfe.codigo_municipio(Nt_08_00.nt_08_00.drEmitente[0]["estado"].ToString()).ToString().Substring(0, 2));

                                        StringBuilder nfeInut = new StringBuilder();
                                        nfeInut.Append(Nt_08_00.nt_08_00.nfe.vUF);
                                        nfeInut.Append(DateTime.Now.ToString("yy"));
                                        nfeInut.Append(Mestre.Properties.Settings.Default.SettingCnpj.Trim());
                                        nfeInut.Append("65");
                                        nfeInut.Append(Nt_08_00.nt_08_00.Configuracoes.Serie_nfce.PadLeft(3, '0'));
                                        nfeInut.Append(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString().PadLeft(9, '0'));
                                        nfeInut.Append(gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString().PadLeft(9, '0'));

                                        Nt_08_00.nt_08_00.nfe.inutilizacao(nfeInut.ToString(),
                                                                           Nt_08_00.nt_08_00.Configuracoes.Serie_nfce.PadLeft(3, '0'),
                                                                           gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(),
                                                                           gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(),
                                                                           gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString());

                                        string xMotivo = string.Empty;
                                        bool bInutilizada = false;
                                        try
                                        {
                                            string strArqXml = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nfce\\retorno\\" + nfeInut.ToString() + "-inu.xml";

                                            XmlDocument xmlRecebEnvio = new XmlDocument();
                                            xmlRecebEnvio.Load(strArqXml);

                                            XmlNodeList retInfNFe = xmlRecebEnvio.GetElementsByTagName("retInutNFe");
                                            foreach (XmlNode retInfRecNode in retInfNFe)
                                            {
                                                XmlElement retInfRecElemento = (XmlElement)retInfRecNode;
                                                XmlNodeList LinfInut = retInfRecElemento.GetElementsByTagName("infInut");
                                                foreach (XmlNode N in LinfInut)
                                                {
                                                    XmlElement tI = (XmlElement)N;
                                                    xMotivo = tI.GetElementsByTagName("xMotivo")[0].InnerText;
                                                    if (Convert.ToInt32(tI.GetElementsByTagName("cStat")[0].InnerText) == 102) bInutilizada = true;
                                                }
                                            }

                                            System.IO.FileInfo fi = new System.IO.FileInfo(strArqXml);
                                            // Delete the file.
                                            fi.Delete();

                                            if (bInutilizada)
                                            {
                                                // The order released here is the one of the voided
                                                // number's note, if it was saved.
                                                long update = ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = " + "1" + " AND empresa_id = " + Empresa + " AND pedido IN (SELECT pedido FROM nota WHERE uso = 21 AND modelo_nota = 21 AND empresa_id = " + Empresa + " AND nota = " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + ")");
                                                // Same reversal and status update as the NF-e path,
                                                // but with model 21 and uso 21.
                                                estorno id = new estorno(Name, gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString(), 21, Empresa, caixa_id);
                                                ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false, motivo_cancelamento = '" + gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString().Replace("'", "''") + "' WHERE nota = " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " and uso = 21 and empresa_id = " + Empresa + " and modelo_nota = 21");
                                            }

                                            if (xMotivo == string.Empty)
                                                MessageBox.Show("Não foi possíver ler o retorno da inutilização !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else
                                            {
                                                MessageBox.Show(xMotivo, "SITUAÇÃO DA INUTILIZAÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        catch (Exception e1)
                                        {
                                            sql_padrao1 sql1 = new sql_padrao1();
                                            sql1.relata_erros(Name, e1.Message, "gridArquivos_CellClick()", e1.StackTrace);
                                            MessageBox.Show("Problemas na recepção do arquivo retorno !!!\n\n" + e1.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    Cursor = Cursors.Default;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Digite a justificativa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "colEstornar":
                        // Reversal is delegated to the caller's btnGerarNFe_Click, and only while
                        // that button is enabled and shows the reversal label of its model;
                        // otherwise the order is taken as already reversed.
                        if (Chamando == "Nt_02_00")
                        {
                            if (Nt_02_00.nt_02_00.btnGerarNFe.Enabled && Nt_02_00.nt_02_00.btnGerarNFe.Text == "Estornar NFe")
                            {
                                Nt_02_00.nt_02_00.btnGerarNFe_Click(new object(), new EventArgs());
                            }
                            else
                            {
                                MessageBox.Show("O pedido já foi estornado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (Chamando == "Nt_08_00")
                        {
                            if (Nt_08_00.nt_08_00.btnGerarNFe.Enabled && Nt_08_00.nt_08_00.btnGerarNFe.Text == "Estornar NFC-e")
                            {
                                Nt_08_00.nt_08_00.btnGerarNFe_Click(new object(), new EventArgs());
                            }
                            else
                            {
                                MessageBox.Show("O pedido já foi estornado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;

                    case "justificativa":
                        // Justification is not edited in the error view nor on cancelled rows.
                        if (cbTipoMonitoracao.Text != "Notas com erro")
                        {

                            if (gridArquivos.CurrentRow.DefaultCellStyle.BackColor != Color.Red)
                            {
                                // Opens the text editor Pa_15_00 with most of its toolbar hidden,
                                // tipo 2 and this form as Chamado, prefilled with the current
                                // justification or an empty text; this method only opens it.
                                Pa_15_00 p15 = new Pa_15_00();

                                p15.Chamado = this;
                                p15.pnDocs.Visible = false;
                                p15.tbrFecharPnDocs.Visible = false;
                                p15.txt.Enabled = true;
                                p15.tbrAbrir.Visible = false;
                                p15.tbrFecharPnCampos.Visible = false;
                                p15.tbrFonte.Visible = false;
                                p15.tbrSalvar.Enabled = true;
                                p15.tbrVisualizar.Visible = false;
                                p15.tipo = 2;
                                p15.tbrNovo.Visible = false;
                                p15.tbrAlinhar.Visible = false;

                                p15.Size = new Size(800, 400);
                                p15.txt.Font = new Font("Arial", 10, FontStyle.Bold);
                                p15.txt.Text = gridArquivos.CurrentRow.Cells["justificativa"].Value == null ? "" : gridArquivos.CurrentRow.Cells["justificativa"].Value.ToString();
                                p15.txt.ForeColor = Color.Navy;
                                p15.panel2.Visible = false;
                                p15.label_Controles.Text = "MENSAGEM DE JUSTIFICATIVA DA NOTA(MÍNIMO 15 CARACTERES)";
                                p15.txt.Focus();

                                p15.ShowDialog();
                            }
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Exports the ReportDocument held by crArquivos to a PDF file at the given path; an empty
        /// path does nothing. Whatever the Orientacao value, the same viewer report is exported, so
        /// the layout chosen earlier through the orientation buttons is already in it. IOException
        /// shows a retry message; any other error, including an empty viewer, is logged with
        /// relata_erros and shown.
        /// </summary>
        public void CriaPDF(string caminho)
        {
            if (!string.IsNullOrEmpty(caminho))
            {
                try
                {
                    ExportOptions exportOpts;
                    // Default disk and PDF options; only the file name is set.
                    DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
                    PdfRtfWordFormatOptions formatOpts = new PdfRtfWordFormatOptions();

                    //Carrega o Caminho de Destino, Tipo de destino, tipo de formato e as opções de Formação 
                    diskOpts.DiskFileName = caminho;

                    if (Chamando == "Nt_02_00")
                        exportOpts = Nt_02_00.nt_02_00.Configuracoes.Orientacao == 0 ? ((ReportDocument)crArquivos.ReportSource).ExportOptions : ((ReportDocument)crArquivos.ReportSource).ExportOptions;
                    else
                        exportOpts = Nt_08_00.nt_08_00.Configuracoes.Orientacao == 0 ? ((ReportDocument)crArquivos.ReportSource).ExportOptions : ((ReportDocument)crArquivos.ReportSource).ExportOptions;

                    // The destination, format and options are set on the report's own
                    // ExportOptions, so Export below writes the PDF to diskOpts.DiskFileName.
                    exportOpts.ExportDestinationType = ExportDestinationType.DiskFile;
                    exportOpts.ExportFormatType = ExportFormatType.PortableDocFormat;
                    exportOpts.DestinationOptions = diskOpts;
                    exportOpts.FormatOptions = formatOpts;

                    if (Chamando == "Nt_02_00")
                    {
                        if (Nt_02_00.nt_02_00.Configuracoes.Orientacao == 0)
                            ((ReportDocument)crArquivos.ReportSource).Export();
                        else
                            ((ReportDocument)crArquivos.ReportSource).Export();
                    }
                    else
                    {
                        if (Nt_08_00.nt_08_00.Configuracoes.Orientacao == 0)
                            ((ReportDocument)crArquivos.ReportSource).Export();
                        else
                            ((ReportDocument)crArquivos.ReportSource).Export();
                    }
                }
                catch (IOException io)
                {
                    MessageBox.Show(io.Message + " Aguarde alguns minutos e tente novamente!", "Erro de entrada e saída!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception e)
                {
                    sql_padrao1 sql = new sql_padrao1();
                    sql.relata_erros(Name, e.Message, "CriaPDF()", e.StackTrace);
                    MessageBox.Show(e.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Zips the selected month folder and mails it to the accountant. Only a month node goes
        /// ahead, since year nodes have no Parent; with nothing selected the NullReferenceException
        /// lands in the outer catch, which asks for a folder. The accountant address comes from the
        /// caller's Configuracoes and must pass utilitarios.ValidaEmail.
        /// </summary>
        private void tbrEmailContador_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvMesAno.SelectedNode.Parent != null)
                {
                    if (DialogResult.Yes == MessageBox.Show("Deseja enviar um e-mail para o contador do mês de " + tvMesAno.SelectedNode.Text +
                                                            " do ano de " + tvMesAno.SelectedNode.Parent.Text + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        Cursor = Cursors.WaitCursor;
                        bool bCompactado = false;
                        bool emailValido = false;

                        string emailContador = "";

                        if (Chamando == "Nt_02_00")
                        {
                            emailValido = utilitarios.ValidaEmail(Nt_02_00.nt_02_00.Configuracoes.Email_contador);
                            emailContador = Nt_02_00.nt_02_00.Configuracoes.Email_contador;
                        }
                        else
                        {
                            emailValido = utilitarios.ValidaEmail(Nt_08_00.nt_08_00.Configuracoes.Email_contador);
                            emailContador = Nt_08_00.nt_08_00.Configuracoes.Email_contador;
                        }

                        if (!emailValido)
                        {
                            MessageBox.Show("E-mail do contador inválido!(" + emailContador + ")\nFavor entre com um e-mail válido nas configurações da nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The month folder path doubles as the zip base name, so the archive
                            // is written next to the folder as that path plus ".zip".
                            string caminho = tvMesAno.SelectedNode.Tag.ToString();
                            string pasta_xml = "";
                            string pasta_temp = "";

                            if (cbModelo.Text == "NF-e")
                            {
                                pasta_xml = enviado_nfe;
                                pasta_temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), @"nota_eletronica\integradas\temp");
                            }
                            else if (cbModelo.Text == "NFC-e")
                            {
                                pasta_xml = enviado_nfce;
                                pasta_temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), @"nfce\integradas\temp");
                            }
                            else if (cbModelo.Text == "CF-e")
                            {
                                pasta_xml = enviados_cfe;
                                pasta_temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), @"cfe\integradas\temp");
                            }

                            if (!Directory.Exists(pasta_temp)) Directory.CreateDirectory(pasta_temp);

                            // An old zip for the same month is removed first.
                            if (File.Exists(caminho + ".zip"))
                                File.Delete(caminho + ".zip");

                            /**** COMPACTAR ARQUIVOS XML ****/

                            DirectoryInfo dirInfo = new DirectoryInfo(pasta_xml);
                            // Walks every file below the model's sent root; each file whose folder
                            // has the month's name rebuilds the whole zip of that folder, so
                            // bCompactado ends up reflecting the last attempt and stays false when
                            // no file matches.
                            foreach (FileInfo fileInfo in dirInfo.GetFiles("*.*", SearchOption.AllDirectories))
                            {
                                if (fileInfo.Directory.Name == Path.GetFileName(tvMesAno.SelectedNode.Tag.ToString()))
                                {
                                    try
                                    {
                                        using (ZipFile zip = new ZipFile())
                                        {
                                            zip.AddDirectory(pasta_xml + @"\" + fileInfo.Directory.Name, Path.GetFileName(caminho));
                                            zip.Save(caminho + ".zip");
                                        }
                                        bCompactado = true;
                                    }
                                    catch (Exception e1)
                                    {
                                        sql_padrao1 sql = new sql_padrao1();
                                        sql.relata_erros(Name, e1.Message, "tbrEmailContador_Click()", e1.StackTrace);
                                        MessageBox.Show("Problemas ao compactar arquivos: " + "\n\n" + e1);
                                        bCompactado = false;
                                    }
                                }
                            }

                            /**** ENVIAR O ARQUIVO ZIPADO ****/
                            if (bCompactado)
                            {
                                try
                                {
                                    if (Chamando == "Nt_02_00")
                                    {
                                        // MailMessage takes sender first: Des, the company address
                                        // in ConfigEmail, is the sender and Rem, the accountant in
                                        // lower case, the recipient.
                                        MailAddress Des = new MailAddress(Nt_02_00.nt_02_00.ConfigEmail.Email);

                                        MailAddress Rem = new MailAddress(Nt_02_00.nt_02_00.Configuracoes.Email_contador.ToLower());

                                        MailMessage msg = new MailMessage(Des, Rem);
                                        msg.Subject = "Arquivos de XML do mês de " + tvMesAno.SelectedNode.Text + " de " + tvMesAno.SelectedNode.Parent.Text + " da empresa " + Mestre.Ge_00_00.mestre.nome_empresa;
                                        msg.Body = "Segue em anexo os arquivos XML relativos ao mês de " + tvMesAno.SelectedNode.Text +
                                                   " do ano de " + tvMesAno.SelectedNode.Parent.Text + "." + "\n\n" + "Atenciosamente,\n\n" + Mestre.Ge_00_00.mestre.nome_empresa;

                                        msg.Attachments.Add(new Attachment(caminho + ".zip"));

                                        SmtpClient cliente = new SmtpClient(Nt_02_00.nt_02_00.ConfigEmail.Smtp);
                                        // Ssl is compared as lower-case text with "true"; an empty
                                        // port gives 0.
                                        cliente.EnableSsl = Nt_02_00.nt_02_00.ConfigEmail.Ssl.ToString().ToLower() == "true" ? true : false;
                                        cliente.Port = Nt_02_00.nt_02_00.ConfigEmail.Porta.ToString().Trim() != string.Empty
                                            ? Convert.ToInt32(Nt_02_00.nt_02_00.ConfigEmail.Porta.ToString().Trim())
                                            : 0;

                                        cliente.Credentials = new System.Net.NetworkCredential(Nt_02_00.nt_02_00.ConfigEmail.Email, Nt_02_00.nt_02_00.ConfigEmail.Senha);
                                        cliente.Send(msg);
                                    }
                                    else
                                    {
                                        MailAddress Des = new MailAddress(Nt_08_00.nt_08_00.ConfigEmail.Email);

                                        MailAddress Rem = new MailAddress(Nt_08_00.nt_08_00.Configuracoes.Email_contador.ToLower());

                                        MailMessage msg = new MailMessage(Des, Rem);
                                        msg.Subject = "Arquivos de XML do mês de " + tvMesAno.SelectedNode.Text + " de " + tvMesAno.SelectedNode.Parent.Text + " da empresa " + Mestre.Ge_00_00.mestre.nome_empresa;
                                        msg.Body = "Segue em anexo os arquivos XML relativos ao mês de " + tvMesAno.SelectedNode.Text +
                                                   " do ano de " + tvMesAno.SelectedNode.Parent.Text + "." + "\n\n" + "Atenciosamente,\n\n" + Mestre.Ge_00_00.mestre.nome_empresa;

                                        msg.Attachments.Add(new Attachment(caminho + ".zip"));

                                        SmtpClient cliente = new SmtpClient(Nt_08_00.nt_08_00.ConfigEmail.Smtp);
                                        cliente.EnableSsl = Nt_08_00.nt_08_00.ConfigEmail.Ssl.ToString().ToLower() == "true" ? true : false;
                                        cliente.Port = Nt_08_00.nt_08_00.ConfigEmail.Porta.ToString().Trim() != string.Empty
                                            ? Convert.ToInt32(Nt_08_00.nt_08_00.ConfigEmail.Porta.ToString().Trim())
                                            : 0;

                                        cliente.Credentials = new System.Net.NetworkCredential(Nt_08_00.nt_08_00.ConfigEmail.Email, Nt_08_00.nt_08_00.ConfigEmail.Senha);
                                        cliente.Send(msg);
                                    }

                                    MessageBox.Show("E-mail dos arquivos XML enviado com sucesso!", "Sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                catch (Exception e1)
                                {
                                    sql_padrao1 sql = new sql_padrao1();
                                    sql.relata_erros(Name, e1.Message, "tbrEmailContador_Click()2", e1.StackTrace);
                                    MessageBox.Show("Problemas ao tentar enviar E-mail !!!" + "\n\n" + e1.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Problemas ao compactar arquivo!", "Atençao!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Selecine uma pasta primeiro!", "Atençao!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The cursor is set to AppStarting, not back to the default, when the method ends.
            Cursor = Cursors.AppStarting;
        }

        /// <summary>
        /// Rebuilds the XML files of the chosen year from the database for the current model and
        /// then reloads the tree. Each file is written under a yyyyMM subfolder of its emission
        /// date and only when missing, so existing files are never overwritten. The year filter
        /// uses day/month/year literals spanning the whole year, and any error resets the cursor
        /// and shows its message.
        /// </summary>
        private void cbAno_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string pasta_xml = "";
                DataTable dt = new DataTable();

                switch (cbModelo.Text)
                {
                    case "NF-e":
                        // This NF-e root has no CNPJ subfolder, unlike enviado_nfe, which
                        // CarregarArquivos(2) reads afterwards.
                        pasta_xml = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\";

                        dt = ConsultaSQL.RetornaDataSet(
                        "SELECT ae.nota, ae.xml, n.data_emissao as emissao, n.total as valor, n.nfe_chave_acesso as chave, d.nome as cliente, n.protocolo_nfe as protocolo " +
                          "FROM atividade_economica ae, nota n, diversos d " +
                         "WHERE d.record_id = n.cliente_id AND n.nota = ae.nota AND n.empresa_id = ae.empresa_id AND n.uso = 6 and n.modelo_nota = 9 " +
                           "AND n.empresa_id = " + Empresa + " AND n.data_emissao between '01/01/" + cbAno.Text + "' and '31/12/" + cbAno.Text + "'").Tables[0];

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // NF-e files are named key plus "-procNFe.xml", which
                            // tvMesAno_NodeMouseClick reduces back to the 44-character key.
                            string nome_xml = dt.Rows[i]["chave"].ToString() + "-procNFe.xml";
                            string caminho = Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"), nome_xml);

                            if (!Directory.Exists(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"))))
                            {
                                Directory.CreateDirectory(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM")));
                            }

                            if (!File.Exists(caminho))
                            {
                                using (FileStream fs = File.Create(caminho))
                                {
                                    // The stored XML is written as UTF-8 text exactly as the
                                    // database returns it.
                                    StreamWriter s = new StreamWriter(fs, Encoding.UTF8);
                                    s.Write(dt.Rows[i]["xml"].ToString());
                                    s.Flush();
                                    s.Close();
                                    fs.Close();
                                }
                            }
                        }

                        CarregarArquivos(2);
                        Cursor = Cursors.Default;
                        if (dt.Rows.Count > 0) MessageBox.Show("Arquivos carregados com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                    case "NFC-e":

                        // NFC-e files go below the CNPJ folder and are named key plus
                        // "-procNFCe.xml".
                        pasta_xml = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj;

                        dt = ConsultaSQL.RetornaDataSet(
                        "SELECT ae.nota, ae.xml, n.data_emissao as emissao, n.total as valor, n.nfe_chave_acesso as chave, d.nome as cliente, n.protocolo_nfe as protocolo " +
                          "FROM atividade_economica ae, nota n, diversos d " +
                         "WHERE d.record_id = n.cliente_id AND n.nota = ae.nota AND n.empresa_id = ae.empresa_id AND n.uso = 21 and n.modelo_nota = 21 AND n.uso = ae.uso " +
                           "AND n.empresa_id = " + Empresa + " AND n.data_emissao between '01/01/" + cbAno.Text + "' and '31/12/" + cbAno.Text + "'").Tables[0];

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string nome_xml = dt.Rows[i]["chave"].ToString() + "-procNFCe.xml";
                            string caminho = Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"), nome_xml);

                            if (!Directory.Exists(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"))))
                            {
                                Directory.CreateDirectory(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM")));
                            }

                            if (!File.Exists(caminho))
                            {
                                using (FileStream fs = File.Create(caminho))
                                {
                                    StreamWriter s = new StreamWriter(fs, Encoding.UTF8);
                                    s.Write(dt.Rows[i]["xml"].ToString());
                                    s.Flush();
                                    s.Close();
                                    fs.Close();
                                }
                            }
                        }

                        CarregarArquivos(2);
                        Cursor = Cursors.Default;
                        if (dt.Rows.Count > 0) MessageBox.Show("Arquivos carregados com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                    case "CF-e":

                        pasta_xml = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"cfe\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj + @"\";
                        CaminhoExiste(pasta_xml);

                        // CF-e XML comes from nota_calculos rows of tipo_nota 24 whose text
                        // contains the note's key; ilike makes that match case-insensitive.
                        dt = ConsultaSQL.RetornaDataSet(
                        "SELECT nc.numero AS nota,  nc.nome_calculo, nc.descricao as xml, n.data_emissao as emissao, n.total as valor, n.nfe_chave_acesso as chave, d.nome as cliente, n.protocolo_nfe as protocolo " +
                          "FROM nota_calculos nc, nota n, diversos d " +
                         "WHERE d.record_id = n.cliente_id AND n.nota = nc.numero AND n.empresa_id = nc.empresa_id AND n.uso = 22 and n.modelo_nota in(22,99) AND nc.tipo_nota = 24 " +
                           "AND n.empresa_id = " + Empresa + " AND n.data_emissao between '01/01/" + cbAno.Text + "' and '31/12/" + cbAno.Text + "' and nc.descricao ilike '%' || n.nfe_chave_acesso || '%'").Tables[0];
                        

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Both folders get the same name, "CFe" plus the key, and the month
                            // subfolder is created under each.
                            string nome_xml = "CFe" + dt.Rows[i]["chave"].ToString() + ".xml";
                            string caminho = Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"), nome_xml);

                            string pasta_canc = cancelados_cfe;
                            string caminho_canc = Path.Combine(pasta_canc, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"), nome_xml);

                            if (!Directory.Exists(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"))))
                            {
                                Directory.CreateDirectory(Path.Combine(pasta_xml, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM")));
                            }
                            if (!Directory.Exists(Path.Combine(cancelados_cfe, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM"))))
                            {
                                Directory.CreateDirectory(Path.Combine(cancelados_cfe, Convert.ToDateTime(dt.Rows[i]["emissao"]).ToString("yyyyMM")));
                            }

                            // "BACKUP SAT" rows go to the sent folder and "BACKUP SAT CANC" rows
                            // to the cancelled folder; rows with any other name are skipped.
                            if (dt.Rows[i]["nome_calculo"].ToString() == "BACKUP SAT")
                            {
                                if (!File.Exists(caminho))
                                {
                                    using (FileStream fs = File.Create(caminho))
                                    {
                                        StreamWriter s = new StreamWriter(fs, Encoding.UTF8);
                                        s.Write(dt.Rows[i]["xml"].ToString());
                                        s.Flush();
                                        s.Close();
                                        fs.Close();
                                    }
                                }
                            }

                            else if (dt.Rows[i]["nome_calculo"].ToString() == "BACKUP SAT CANC")
                            {
                                if (!File.Exists(caminho_canc))
                                {
                                    using (FileStream fs = File.Create(caminho_canc))
                                    {
                                        StreamWriter s = new StreamWriter(fs, Encoding.UTF8);
                                        s.Write(dt.Rows[i]["xml"].ToString());
                                        s.Flush();
                                        s.Close();
                                        fs.Close();
                                    }
                                }
                            }
                            
                        }

                        CarregarArquivos(2);
                        Cursor = Cursors.Default;
                        // Index 0 is "Enviados" in the CF-e list; setting it fires the view
                        // handler, which loads the tree again.
                        cbTipoMonitoracao.SelectedIndex = 0;
                        if (dt.Rows.Count > 0) MessageBox.Show("Arquivos carregados com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                }
            }
            catch (Exception b1)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(b1.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Having a handler stops the grid's default error dialog when a cell value cannot be
        /// shown.
        /// </summary>
        private void gridArquivos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Opens the folder of the current view in the shell; other views open nothing, and any
        /// start error is swallowed.
        /// </summary>
        private void tbrAbrirPasta_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbTipoMonitoracao.Text == "Enviar")
                    System.Diagnostics.Process.Start(envio);
                else if (cbTipoMonitoracao.Text == "Enviados")
                    System.Diagnostics.Process.Start(enviado);
                else if (cbTipoMonitoracao.Text == "Notas com erro")
                    System.Diagnostics.Process.Start(pasta_erros);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four report buttons wired in InitializeComponent and told apart by the
        /// sender's Name. Callers other than Nt_08_00 use Nt_02_00: portrait and landscape build
        /// the sale DANFE with 0 or 1, A4 builds the NFC-e or CF-e layout by def_modelo_nota, and
        /// Contínuo prints directly. For Nt_08_00, A4 and Contínuo build the NFC-e layout with 2 or
        /// 3. A loaded order (dtPedido rows) is required, and the chosen Orientacao is written back
        /// for later use.
        /// </summary>
        private void rbRetratoArquivos_Click(object sender, EventArgs e)
        {
            if( Chamando != "Nt_08_00" ){
                if (Nt_02_00.nt_02_00.dtPedido.Rows.Count > 0)
                {
                    if (((ToolStripButton)sender).Name == "rbRetratoArquivos")
                    {
                        crArquivos.ReportSource = Nt_02_00.nt_02_00.MontaNFe.MontaDanfeVenda(0);
                        Nt_02_00.nt_02_00.Configuracoes.Orientacao = 0;
                    }
                    else if (((ToolStripButton)sender).Name == "rbPaisagemArquivos")
                    {
                        crArquivos.ReportSource = Nt_02_00.nt_02_00.MontaNFe.MontaDanfeVenda(1);
                        Nt_02_00.nt_02_00.Configuracoes.Orientacao = 1;
                    }
                    else if (((ToolStripButton)sender).Name == "tbrNFCeA4")
                    {
                        if (Nt_02_00.nt_02_00.def_modelo_nota == 21)
                        {
                                crArquivos.ReportSource = Nt_02_00.nt_02_00.MontaNFe.MontaDanfeNFCe(0);
                                Nt_02_00.nt_02_00.Configuracoes.Orientacao = 2;
                        }
                        else if (Nt_02_00.nt_02_00.def_modelo_nota == 22)
                        {
                                crArquivos.ReportSource = Nt_02_00.nt_02_00.MontaNFe.MontaDanfeCFe(0);
                                Nt_02_00.nt_02_00.Configuracoes.Orientacao = 2;
                        }

                    }
                    else if (((ToolStripButton)sender).Name == "tbrNFCeContinuo")
                    {
                        impressora.ImprimeCupomBemaMP4200();
                    }
                }
            } else {
                if (Nt_08_00.nt_08_00.dtPedido.Rows.Count > 0)
                {
                    if (((ToolStripButton)sender).Name == "tbrNFCeA4")
                    {
                        crArquivos.ReportSource = Nt_08_00.nt_08_00.MontaNFe.MontaDanfeNFCe(2);
                        Nt_08_00.nt_08_00.Configuracoes.Orientacao = 2;
                    }
                    else if (((ToolStripButton)sender).Name == "tbrNFCeContinuo")
                    {
                        crArquivos.ReportSource = Nt_08_00.nt_08_00.MontaNFe.MontaDanfeNFCe(3);
                        Nt_08_00.nt_08_00.Configuracoes.Orientacao = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Repoints envio, enviado and pasta_erros at the chosen model, rebuilds the view list and
        /// loads the first set of files. After Items.Clear the selected index is -1, so setting it
        /// to 0 at the end always fires the view handler, which loads the first view again with its
        /// own column layout.
        /// </summary>
        private void cbModelo_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbModelo.Text)
            {
                case "NF-e":
                    envio = envio_nfe;
                    enviado = enviado_nfe;
                    pasta_erros = pasta_erros_nfe;
                    cbTipoMonitoracao.Items.Clear();
                    cbTipoMonitoracao.Items.Add("Enviar");
                    cbTipoMonitoracao.Items.Add("Enviados");
                    cbTipoMonitoracao.Items.Add("Notas com erro");
                    cbTipoMonitoracao.Items.Add("On-line");
                    colPDF.Visible = true;
                    ColPesquisar.Visible = true;
                    colEmail.Visible = true;
                    chave.Visible = true;
                    tbImpMP4200.Visible = false;
                    CarregarArquivos(1);
                    break;

                case "NFC-e":
                    envio = envio_nfce;
                    enviado = enviado_nfce;
                    pasta_erros = pasta_erros_nfce;
                    cbTipoMonitoracao.Items.Clear();
                    cbTipoMonitoracao.Items.Add("Enviar");
                    cbTipoMonitoracao.Items.Add("Enviados");
                    cbTipoMonitoracao.Items.Add("Notas com erro");
                    cbTipoMonitoracao.Items.Add("On-line");
                    // Only NFC-e offers the Pendentes view.
                    cbTipoMonitoracao.Items.Add("Pendentes");
                    ColPesquisar.Visible = true;
                    colEmail.Visible = true;
                    chave.Visible = true;
                    CarregarArquivos(1);
                    rbPaisagemArquivos.Visible = false;
                    rbRetratoArquivos.Visible = false;
                    tbrNFCeA4.Visible = true;
                    tbrNFCeContinuo.Visible = true;
                    tbImpMP4200.Visible = true;

                    break;

                // CF-e has no send or error views, so its list starts with Enviados and
                // pasta_erros is left as it was.
                case "CF-e":
                    envio = envio_cfe;
                    enviado = enviados_cfe;
                    cbTipoMonitoracao.Items.Clear();
                    cbTipoMonitoracao.Items.Add("Enviados");
                    cbTipoMonitoracao.Items.Add("Cancelados");
                    cbTipoMonitoracao.Items.Add("On-line");

                    ColPesquisar.Visible = false;
                    colEmail.Visible = false;
                    chave.Visible = false;
                    CarregarArquivos(2);
                    tbImpMP4200.Visible = false;
                    break;
            }

            cbTipoMonitoracao.SelectedIndex = 0;
        }

        private void Nt_04_00_Activated(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void picFecharCancelar_Click(object sender, EventArgs e)
        {
            // Hides the e-mail panel without sending.
            pnEnviarEmail.Visible = false;
        }

        /// <summary>
        /// Sends the note's PDF and XML to the customer. The typed address is checked for emptiness
        /// and format in lower case, since the text box upper-cases input. Nt_02_00 sends to the
        /// typed address with a PDF named "cfe_" plus the number; other callers send to the
        /// customer's registered email_nfe or email with a PDF named after the key, and stop if
        /// that address or the company address is empty. Both attach the PDF from CriaPDF and the
        /// file in the arquivo column.
        /// </summary>
        private void btnEnviarEmail_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEmailEnviar.Text.Trim()))
            {
                MessageBox.Show("E-mail não cadastrado! Favor entrar no cadastro de clientes e cadastrar o e-mail.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!utilitarios.ValidaEmail(txtEmailEnviar.Text.Trim().ToLower()))
            {
                MessageBox.Show("E-mail inválida! Favor entrar no cadastro de clientes e cadastrar o e-mail.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (DialogResult.Yes == MessageBox.Show("Deseja enviar um e-mail da nota " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                string arquivo = Path.Combine(Application.StartupPath, gridArquivos.CurrentRow.Cells["chave"].Value.ToString() + ".pdf");

                if (Chamando == "Nt_02_00")
                {
                    arquivo = Path.Combine(Application.StartupPath, "cfe_" + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value.ToString() + ".pdf");

                    string mensagem = "Segue em anexo o arquivo digital da Nota Fiscal Eletrônica gerada pela empresa " + Nt_02_00.nt_02_00.drCliente[0]["nome"] +
                                      " CNPJ: " + Nt_02_00.nt_02_00.drCliente[0]["cgc_cic"];
                    string assunto = "NF-e Chave Acesso: " + Nt_02_00.nt_02_00.chave_acesso;

                    CriaPDF(arquivo);

                    bool b = Nt_02_00.nt_02_00.MontaNFe.EnviarEmail(Nt_02_00.nt_02_00.ConfigEmail.Email,
                                                                    txtEmailEnviar.Text,
                                                                    assunto,
                                                                    Nt_02_00.nt_02_00.MontaNFe.MontaMensagem(mensagem),
                                                                    new string[] {  arquivo,
                                                                                    gridArquivos.CurrentRow.Cells["arquivoDataGridViewTextBoxColumn"].Value.ToString() }, "Nt_02_00");
                    // The panel is closed only after a successful send, so the address stays for a
                    // retry.
                    if (b)
                    {
                        pnEnviarEmail.Visible = false;
                        MessageBox.Show("E-Mail enviado com suscesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    string mensagem = "Segue em anexo o arquivo digital da Nota Fiscal de Consumidor Eletrônica gerada pela empresa " + Nt_08_00.nt_08_00.drCliente[0]["nome"] +
                                      " CPF/CNPJ: " + Nt_08_00.nt_08_00.drCliente[0]["cgc_cic"];
                    string assunto = "NFC-e Chave Acesso: " + Nt_08_00.nt_08_00.chave_acesso;

                    string var_email = "";
                    if (!string.IsNullOrEmpty(Nt_08_00.nt_08_00.drCliente[0]["email_nfe"].ToString()))
                    {
                        var_email = Nt_08_00.nt_08_00.drCliente[0]["email_nfe"].ToString();
                    }
                    else
                    {
                        var_email = Nt_08_00.nt_08_00.drCliente[0]["email"].ToString();
                    }
                    if (string.IsNullOrEmpty(var_email)){
                        MessageBox.Show("E-Mail do cliente não informado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (string.IsNullOrEmpty(Nt_08_00.nt_08_00.ConfigEmail.Email))
                    {
                        MessageBox.Show("E-Mail da empresa não configurado corretamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    CriaPDF(arquivo);

                    bool c = Nt_08_00.nt_08_00.MontaNFe.EnviarEmail(Nt_08_00.nt_08_00.ConfigEmail.Email,
                                                                    var_email,
                                                                    assunto,
                                                                    Nt_08_00.nt_08_00.MontaNFe.MontaMensagem(mensagem),
                                                                    new string[] {  arquivo,
                                                                                    gridArquivos.CurrentRow.Cells["arquivoDataGridViewTextBoxColumn"].Value.ToString() }, "Nt_08_00");

                    if (c) MessageBox.Show("E-Mail enviado com suscesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void tbImpMP4200_Click(object sender, EventArgs e)
        {
            // Prints through the shared impressoras_nao_fiscais instance.
            impressora.ImprimeNFCeBemaMP4200();
        }

        /// <summary>
        /// For Nt_08_00 only, finds the note by number, key and company and loads its order in that
        /// form by simulating Return in txtPedido, then enables the print buttons; with no match it
        /// reports the note as not found.
        /// </summary>
        private void gridArquivos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                if (Chamando == "Nt_08_00")
                {
                    DataTable dt = ConsultaSQL.RetornaDataSet(
                    "SELECT pedido, nota,nfe_chave_acesso " +
                     "FROM nota " +
                    "WHERE nota =  " + gridArquivos.CurrentRow.Cells["notaDataGridViewTextBoxColumn"].Value + " AND uso = 21 " +
                      "AND empresa_id =  " + Empresa + " AND nfe_chave_acesso = '" + Convert.ToString(gridArquivos.CurrentRow.Cells["chave"].Value).Replace("'", "''") + "'").Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        Nt_08_00.nt_08_00.txtPedido.Text = dt.Rows[0]["pedido"].ToString();
                        Nt_08_00.nt_08_00.txtPedido_PreviewKeyDown(Nt_08_00.nt_08_00.txtPedido, new PreviewKeyDownEventArgs(Keys.Return));
                        Nt_08_00.nt_08_00.tabMae.SelectedTab = Nt_08_00.nt_08_00.tabMonitoracao;

                        crArquivos.ShowPrintButton = true;
                        crArquivos.ShowExportButton = true;
                        rbRetratoArquivos.Enabled = true;
                        rbPaisagemArquivos.Enabled = true;
                        tbrNFCeA4.Enabled = true;
                        tbrNFCeContinuo.Enabled = true;
                        tbrNFCeA4.Enabled = true;
                        tbrNFCeContinuo.Enabled = true;
                        tbImpMP4200.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("NFC-e não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        #region Código gerado pelo Designer
        /// <summary>
        /// Container that the designer hands to components needing disposal, such as imageList1,
        /// bsArquivos and btnEnviarEmail.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container before the base form cleanup.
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
        /// Designer setup. The grid does not generate columns and binds each one by
        /// DataPropertyName; the four report buttons all point at rbRetratoArquivos_Click, and
        /// cbTipoMonitoracao starts with the NF-e and NFC-e view names until cbModelo replaces
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nt_04_00));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.dsManual = new DataSet();
            this.dtArquivos = new DataTable();
            this.dataColumn221 = new DataColumn();
            this.dataColumn222 = new DataColumn();
            this.dataColumn223 = new DataColumn();
            this.dataColumn224 = new DataColumn();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.imageList1 = new ImageList(this.components);
            this.pnTopo = new Panel();
            this.toolStrip2 = new ToolStrip();
            this.rbRetratoArquivos = new ToolStripButton();
            this.rbPaisagemArquivos = new ToolStripButton();
            this.tbrNFCeA4 = new ToolStripButton();
            this.tbrNFCeContinuo = new ToolStripButton();
            this.tbImpMP4200 = new ToolStripButton();
            this.panel1 = new Panel();
            this.pnArquivosXML = new Panel();
            this.pnEnviarEmail = new Panel();
            this.btnEnviarEmail = new Meus_Controles.BotaoGrad2(this.components);
            this.txtEmailEnviar = new Meus_Controles.TextBox_global();
            this.panel2 = new Panel();
            this.picFecharCancelar = new PictureBox();
            this.label58 = new Label();
            this.gridArquivos = new Meus_Controles.Grid3();
            this.colEnviar = new DataGridViewImageColumn();
            this.colPDF = new DataGridViewImageColumn();
            this.ColPesquisar = new DataGridViewImageColumn();
            this.colEmail = new DataGridViewImageColumn();
            this.colCancelar = new DataGridViewImageColumn();
            this.colInutilizar = new DataGridViewImageColumn();
            this.colEstornar = new DataGridViewImageColumn();
            this.notaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.emissao = new DataGridViewTextBoxColumn();
            this.clienteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.valor = new DataGridViewTextBoxColumn();
            this.chave = new DataGridViewTextBoxColumn();
            this.arquivoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.protocoloDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.justificativa = new DataGridViewButtonColumn();
            this.consultaNFCe = new DataGridViewTextBoxColumn();
            this.bsArquivos = new BindingSource(this.components);
            this.tvMesAno = new TreeView();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel2 = new ToolStripLabel();
            this.cbModelo = new ToolStripComboBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.cbTipoMonitoracao = new ToolStripComboBox();
            this.tbrEmailContador = new ToolStripButton();
            this.lblAno = new ToolStripLabel();
            this.cbAno = new ToolStripComboBox();
            this.tbrAbrirPasta = new ToolStripButton();
            this.pnTopoArquivosXml = new Panel();
            this.label142 = new Label();
            this.splitter1 = new Splitter();
            this.pnDanfe = new Panel();
            this.crArquivos = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            ((ISupportInitialize)(this.dsManual)).BeginInit();
            ((ISupportInitialize)(this.dtArquivos)).BeginInit();
            this.pnTopo.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.pnArquivosXML.SuspendLayout();
            this.pnEnviarEmail.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.picFecharCancelar)).BeginInit();
            ((ISupportInitialize)(this.gridArquivos)).BeginInit();
            ((ISupportInitialize)(this.bsArquivos)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnTopoArquivosXml.SuspendLayout();
            this.pnDanfe.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsManual
            // 
            this.dsManual.DataSetName = "NewDataSet";
            this.dsManual.Tables.AddRange(new DataTable[] { this.dtArquivos });
            // 
            // dtArquivos
            // 
            this.dtArquivos.Columns.AddRange(new DataColumn[] {
            this.dataColumn221,
            this.dataColumn222,
            this.dataColumn223,
            this.dataColumn224,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dtArquivos.TableName = "dtArquivos";
            this.dataColumn221.ColumnName = "arquivo";
            this.dataColumn222.ColumnName = "cliente";
            this.dataColumn223.ColumnName = "nota";
            this.dataColumn223.DataType = typeof(int);
            this.dataColumn224.ColumnName = "emissao";
            this.dataColumn224.DataType = typeof(DateTime);
            this.dataColumn1.ColumnName = "chave";
            this.dataColumn2.ColumnName = "valor";
            this.dataColumn3.ColumnName = "protocolo";
            this.dataColumn4.ColumnName = "consultaNFCe";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "calendario.png");
            // 
            // pnTopo
            // 
            this.pnTopo.Controls.Add(this.toolStrip2);
            this.pnTopo.Dock = DockStyle.Top;
            this.pnTopo.Location = new Point(0, 0);
            this.pnTopo.Name = "pnTopo";
            this.pnTopo.Size = new Size(811, 27);
            this.pnTopo.TabIndex = 13;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.rbRetratoArquivos,
            this.rbPaisagemArquivos,
            this.tbrNFCeA4,
            this.tbrNFCeContinuo,
            this.tbImpMP4200});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(811, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // rbRetratoArquivos
            // 
            this.rbRetratoArquivos.Enabled = false;
            this.rbRetratoArquivos.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbRetratoArquivos.ForeColor = Color.Navy;
            this.rbRetratoArquivos.Image = ((Image)(resources.GetObject("rbRetratoArquivos.Image")));
            this.rbRetratoArquivos.ImageTransparentColor = Color.Magenta;
            this.rbRetratoArquivos.Name = "rbRetratoArquivos";
            this.rbRetratoArquivos.Size = new Size(75, 22);
            this.rbRetratoArquivos.Text = "Retrato";
            this.rbRetratoArquivos.Click += new EventHandler(this.rbRetratoArquivos_Click);
            // 
            // rbPaisagemArquivos
            // 
            this.rbPaisagemArquivos.Enabled = false;
            this.rbPaisagemArquivos.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbPaisagemArquivos.ForeColor = Color.Navy;
            this.rbPaisagemArquivos.Image = ((Image)(resources.GetObject("rbPaisagemArquivos.Image")));
            this.rbPaisagemArquivos.ImageTransparentColor = Color.Magenta;
            this.rbPaisagemArquivos.Name = "rbPaisagemArquivos";
            this.rbPaisagemArquivos.Size = new Size(90, 22);
            this.rbPaisagemArquivos.Text = "Paisagem";
            this.rbPaisagemArquivos.Click += new EventHandler(this.rbRetratoArquivos_Click);
            // 
            // tbrNFCeA4
            // 
            this.tbrNFCeA4.Enabled = false;
            this.tbrNFCeA4.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.tbrNFCeA4.ForeColor = Color.Navy;
            this.tbrNFCeA4.Image = ((Image)(resources.GetObject("tbrNFCeA4.Image")));
            this.tbrNFCeA4.ImageTransparentColor = Color.Magenta;
            this.tbrNFCeA4.Name = "tbrNFCeA4";
            this.tbrNFCeA4.Size = new Size(84, 22);
            this.tbrNFCeA4.Text = "Folha A4";
            this.tbrNFCeA4.Visible = false;
            this.tbrNFCeA4.Click += new EventHandler(this.rbRetratoArquivos_Click);
            // 
            // tbrNFCeContinuo
            // 
            this.tbrNFCeContinuo.Enabled = false;
            this.tbrNFCeContinuo.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.tbrNFCeContinuo.ForeColor = Color.Navy;
            this.tbrNFCeContinuo.Image = ((Image)(resources.GetObject("tbrNFCeContinuo.Image")));
            this.tbrNFCeContinuo.ImageTransparentColor = Color.Magenta;
            this.tbrNFCeContinuo.Name = "tbrNFCeContinuo";
            this.tbrNFCeContinuo.Size = new Size(84, 22);
            this.tbrNFCeContinuo.Text = "Contínuo";
            this.tbrNFCeContinuo.Click += new EventHandler(this.rbRetratoArquivos_Click);
            // 
            // tbImpMP4200
            // 
            this.tbImpMP4200.Enabled = false;
            this.tbImpMP4200.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbImpMP4200.ForeColor = Color.Navy;
            this.tbImpMP4200.Image = ((Image)(resources.GetObject("tbImpMP4200.Image")));
            this.tbImpMP4200.ImageTransparentColor = Color.Magenta;
            this.tbImpMP4200.Name = "tbImpMP4200";
            this.tbImpMP4200.Size = new Size(69, 22);
            this.tbImpMP4200.Text = "MP4200";
            this.tbImpMP4200.Click += new EventHandler(this.tbImpMP4200_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(17, 451);
            this.panel1.TabIndex = 1;
            // 
            // pnArquivosXML
            // 
            this.pnArquivosXML.Controls.Add(this.pnEnviarEmail);
            this.pnArquivosXML.Controls.Add(this.gridArquivos);
            this.pnArquivosXML.Controls.Add(this.tvMesAno);
            this.pnArquivosXML.Controls.Add(this.toolStrip1);
            this.pnArquivosXML.Controls.Add(this.pnTopoArquivosXml);
            this.pnArquivosXML.Dock = DockStyle.Top;
            this.pnArquivosXML.Location = new Point(17, 0);
            this.pnArquivosXML.Name = "pnArquivosXML";
            this.pnArquivosXML.Size = new Size(811, 147);
            this.pnArquivosXML.TabIndex = 15;
            // 
            // pnEnviarEmail
            // 
            this.pnEnviarEmail.BackColor = Color.RoyalBlue;
            this.pnEnviarEmail.Controls.Add(this.btnEnviarEmail);
            this.pnEnviarEmail.Controls.Add(this.txtEmailEnviar);
            this.pnEnviarEmail.Controls.Add(this.panel2);
            this.pnEnviarEmail.Location = new Point(153, 75);
            this.pnEnviarEmail.Name = "pnEnviarEmail";
            this.pnEnviarEmail.Size = new Size(423, 66);
            this.pnEnviarEmail.TabIndex = 1023;
            this.pnEnviarEmail.Visible = false;
            // 
            // btnEnviarEmail
            // 
            this.btnEnviarEmail.BackColor = Color.DodgerBlue;
            this.btnEnviarEmail.BackgroundImage = ((Image)(resources.GetObject("btnEnviarEmail.BackgroundImage")));
            this.btnEnviarEmail.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEnviarEmail.CorClique = Color.LightYellow;
            this.btnEnviarEmail.CorFim = Color.DodgerBlue;
            this.btnEnviarEmail.CorFocus = Color.DodgerBlue;
            this.btnEnviarEmail.CorHover = Color.LightSkyBlue;
            this.btnEnviarEmail.CorInicio = Color.DodgerBlue;
            this.btnEnviarEmail.CorPadrao = Color.DodgerBlue;
            this.btnEnviarEmail.Degrade = true;
            this.btnEnviarEmail.Enabled = false;
            this.btnEnviarEmail.FlatStyle = FlatStyle.Flat;
            this.btnEnviarEmail.Font = new Font("Verdana", 8.25F);
            this.btnEnviarEmail.ForeColor = Color.White;
            this.btnEnviarEmail.Image = ((Image)(resources.GetObject("btnEnviarEmail.Image")));
            this.btnEnviarEmail.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEnviarEmail.Location = new Point(289, 27);
            this.btnEnviarEmail.Name = "btnEnviarEmail";
            this.btnEnviarEmail.Size = new Size(117, 29);
            this.btnEnviarEmail.TabIndex = 4004;
            this.btnEnviarEmail.Text = "Enviar E-mail";
            this.btnEnviarEmail.TextAlign = ContentAlignment.MiddleRight;
            this.btnEnviarEmail.UseVisualStyleBackColor = false;
            this.btnEnviarEmail.Click += new EventHandler(this.btnEnviarEmail_Click);
            // 
            // txtEmailEnviar
            // 
            this.txtEmailEnviar.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmailEnviar.CharacterCasing = CharacterCasing.Upper;
            this.txtEmailEnviar.Cor_padrao = SystemColors.Window;
            this.txtEmailEnviar.Font = new Font("Verdana", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailEnviar.ForeColor = Color.RoyalBlue;
            this.txtEmailEnviar.Location = new Point(13, 34);
            this.txtEmailEnviar.MaxLength = 60;
            this.txtEmailEnviar.Name = "txtEmailEnviar";
            this.txtEmailEnviar.Size = new Size(270, 18);
            this.txtEmailEnviar.TabIndex = 339;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.DodgerBlue;
            this.panel2.Controls.Add(this.picFecharCancelar);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(423, 21);
            this.panel2.TabIndex = 338;
            // 
            // picFecharCancelar
            // 
            this.picFecharCancelar.BackColor = Color.Transparent;
            this.picFecharCancelar.Image = ((Image)(resources.GetObject("picFecharCancelar.Image")));
            this.picFecharCancelar.Location = new Point(402, 5);
            this.picFecharCancelar.Name = "picFecharCancelar";
            this.picFecharCancelar.Size = new Size(14, 15);
            this.picFecharCancelar.TabIndex = 200;
            this.picFecharCancelar.TabStop = false;
            this.picFecharCancelar.Click += new EventHandler(this.picFecharCancelar_Click);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = Color.Transparent;
            this.label58.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = Color.White;
            this.label58.Location = new Point(10, 5);
            this.label58.Name = "label58";
            this.label58.Size = new Size(95, 13);
            this.label58.TabIndex = 20;
            this.label58.Text = "Enviar E-mail";
            // 
            // gridArquivos
            // 
            this.gridArquivos.AllowUserToAddRows = false;
            this.gridArquivos.AllowUserToDeleteRows = false;
            this.gridArquivos.AlternateRowColor = Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            this.gridArquivos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridArquivos.AutoGenerateColumns = false;
            this.gridArquivos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridArquivos.BackgroundColor = Color.White;
            this.gridArquivos.BorderStyle = BorderStyle.None;
            this.gridArquivos.ColumnHeaderCor_Final = Color.Lavender;
            this.gridArquivos.ColumnHeaderCor_Inicial = Color.DodgerBlue;
            this.gridArquivos.ColumnHeaderForeColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.gridArquivos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridArquivos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridArquivos.Columns.AddRange(new DataGridViewColumn[] {
            this.colEnviar,
            this.colPDF,
            this.ColPesquisar,
            this.colEmail,
            this.colCancelar,
            this.colInutilizar,
            this.colEstornar,
            this.notaDataGridViewTextBoxColumn,
            this.emissao,
            this.clienteDataGridViewTextBoxColumn,
            this.valor,
            this.chave,
            this.arquivoDataGridViewTextBoxColumn,
            this.protocoloDataGridViewTextBoxColumn,
            this.justificativa,
            this.consultaNFCe});
            this.gridArquivos.colunas_decimais = null;
            this.gridArquivos.colunas_numerico = null;
            this.gridArquivos.DataSource = this.bsArquivos;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.gridArquivos.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridArquivos.Dock = DockStyle.Fill;
            this.gridArquivos.EnableHeadersVisualStyles = false;
            this.gridArquivos.GridColor = Color.DodgerBlue;
            this.gridArquivos.Location = new Point(147, 50);
            this.gridArquivos.Name = "gridArquivos";
            this.gridArquivos.ReadOnly = true;
            this.gridArquivos.RowHeaderCor_Final = Color.DodgerBlue;
            this.gridArquivos.RowHeaderCor_Inicial = Color.Lavender;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gridArquivos.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridArquivos.RowHeadersWidth = 23;
            this.gridArquivos.Size = new Size(664, 97);
            this.gridArquivos.TabIndex = 212;
            this.gridArquivos.texto_maiusculo = true;
            this.gridArquivos.Visible = false;
            this.gridArquivos.CellClick += new DataGridViewCellEventHandler(this.gridArquivos_CellClick);
            this.gridArquivos.CellDoubleClick += new DataGridViewCellEventHandler(this.gridArquivos_CellDoubleClick);
            this.gridArquivos.DataError += new DataGridViewDataErrorEventHandler(this.gridArquivos_DataError);
            // 
            // colEnviar
            // 
            this.colEnviar.FillWeight = 30F;
            this.colEnviar.HeaderText = "Enviar";
            this.colEnviar.Image = ((Image)(resources.GetObject("colEnviar.Image")));
            this.colEnviar.Name = "colEnviar";
            this.colEnviar.ReadOnly = true;
            // 
            // colPDF
            // 
            this.colPDF.FillWeight = 27F;
            this.colPDF.HeaderText = "PDF";
            this.colPDF.Image = ((Image)(resources.GetObject("colPDF.Image")));
            this.colPDF.Name = "colPDF";
            this.colPDF.ReadOnly = true;
            // 
            // ColPesquisar
            // 
            this.ColPesquisar.FillWeight = 30F;
            this.ColPesquisar.HeaderText = "Pesq";
            this.ColPesquisar.Image = ((Image)(resources.GetObject("ColPesquisar.Image")));
            this.ColPesquisar.Name = "ColPesquisar";
            this.ColPesquisar.ReadOnly = true;
            // 
            // colEmail
            // 
            this.colEmail.FillWeight = 30F;
            this.colEmail.HeaderText = "Email";
            this.colEmail.Image = ((Image)(resources.GetObject("colEmail.Image")));
            this.colEmail.Name = "colEmail";
            this.colEmail.ReadOnly = true;
            // 
            // colCancelar
            // 
            this.colCancelar.FillWeight = 50F;
            this.colCancelar.HeaderText = "Cancelar";
            this.colCancelar.Image = ((Image)(resources.GetObject("colCancelar.Image")));
            this.colCancelar.Name = "colCancelar";
            this.colCancelar.ReadOnly = true;
            // 
            // colInutilizar
            // 
            this.colInutilizar.FillWeight = 50F;
            this.colInutilizar.HeaderText = "Inutilizar";
            this.colInutilizar.Image = ((Image)(resources.GetObject("colInutilizar.Image")));
            this.colInutilizar.Name = "colInutilizar";
            this.colInutilizar.ReadOnly = true;
            // 
            // colEstornar
            // 
            this.colEstornar.FillWeight = 50F;
            this.colEstornar.HeaderText = "Estornar";
            this.colEstornar.Image = ((Image)(resources.GetObject("colEstornar.Image")));
            this.colEstornar.Name = "colEstornar";
            this.colEstornar.ReadOnly = true;
            // 
            // notaDataGridViewTextBoxColumn
            // 
            this.notaDataGridViewTextBoxColumn.DataPropertyName = "nota";
            this.notaDataGridViewTextBoxColumn.HeaderText = "Nota";
            this.notaDataGridViewTextBoxColumn.Name = "notaDataGridViewTextBoxColumn";
            this.notaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // emissao
            // 
            this.emissao.DataPropertyName = "emissao";
            this.emissao.FillWeight = 70F;
            this.emissao.HeaderText = "Emissão";
            this.emissao.Name = "emissao";
            this.emissao.ReadOnly = true;
            // 
            // clienteDataGridViewTextBoxColumn
            // 
            this.clienteDataGridViewTextBoxColumn.DataPropertyName = "cliente";
            this.clienteDataGridViewTextBoxColumn.FillWeight = 200F;
            this.clienteDataGridViewTextBoxColumn.HeaderText = "Cliente";
            this.clienteDataGridViewTextBoxColumn.Name = "clienteDataGridViewTextBoxColumn";
            this.clienteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valor
            // 
            this.valor.DataPropertyName = "valor";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.valor.DefaultCellStyle = dataGridViewCellStyle5;
            this.valor.FillWeight = 70F;
            this.valor.HeaderText = "Valor";
            this.valor.Name = "valor";
            this.valor.ReadOnly = true;
            // 
            // chave
            // 
            this.chave.DataPropertyName = "chave";
            this.chave.FillWeight = 150F;
            this.chave.HeaderText = "Chave";
            this.chave.MaxInputLength = 44;
            this.chave.Name = "chave";
            this.chave.ReadOnly = true;
            // 
            // arquivoDataGridViewTextBoxColumn
            // 
            this.arquivoDataGridViewTextBoxColumn.DataPropertyName = "arquivo";
            this.arquivoDataGridViewTextBoxColumn.HeaderText = "arquivo";
            this.arquivoDataGridViewTextBoxColumn.Name = "arquivoDataGridViewTextBoxColumn";
            this.arquivoDataGridViewTextBoxColumn.ReadOnly = true;
            this.arquivoDataGridViewTextBoxColumn.Visible = false;
            // 
            // protocoloDataGridViewTextBoxColumn
            // 
            this.protocoloDataGridViewTextBoxColumn.DataPropertyName = "protocolo";
            this.protocoloDataGridViewTextBoxColumn.HeaderText = "protocolo";
            this.protocoloDataGridViewTextBoxColumn.Name = "protocoloDataGridViewTextBoxColumn";
            this.protocoloDataGridViewTextBoxColumn.ReadOnly = true;
            this.protocoloDataGridViewTextBoxColumn.Visible = false;
            // 
            // justificativa
            // 
            this.justificativa.DataPropertyName = "justificativa";
            this.justificativa.FillWeight = 200F;
            this.justificativa.FlatStyle = FlatStyle.Flat;
            this.justificativa.HeaderText = "Justificativa";
            this.justificativa.Name = "justificativa";
            this.justificativa.ReadOnly = true;
            // 
            // consultaNFCe
            // 
            this.consultaNFCe.DataPropertyName = "consultaNFCe";
            this.consultaNFCe.HeaderText = "consultaNFCe";
            this.consultaNFCe.Name = "consultaNFCe";
            this.consultaNFCe.ReadOnly = true;
            this.consultaNFCe.Visible = false;
            // 
            // tvMesAno
            // 
            this.tvMesAno.Dock = DockStyle.Left;
            this.tvMesAno.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvMesAno.ForeColor = Color.Navy;
            this.tvMesAno.ImageIndex = 0;
            this.tvMesAno.ImageList = this.imageList1;
            this.tvMesAno.Indent = 10;
            this.tvMesAno.Location = new Point(0, 50);
            this.tvMesAno.Name = "tvMesAno";
            this.tvMesAno.SelectedImageIndex = 0;
            this.tvMesAno.Size = new Size(147, 97);
            this.tvMesAno.TabIndex = 211;
            this.tvMesAno.Visible = false;
            this.tvMesAno.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvMesAno_NodeMouseClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.DeepSkyBlue;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel2,
            this.cbModelo,
            this.toolStripLabel1,
            this.cbTipoMonitoracao,
            this.tbrEmailContador,
            this.lblAno,
            this.cbAno,
            this.tbrAbrirPasta});
            this.toolStrip1.Location = new Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(811, 25);
            this.toolStrip1.TabIndex = 210;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.ForeColor = Color.White;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(51, 22);
            this.toolStripLabel2.Text = "Modelo:";
            // 
            // cbModelo
            // 
            this.cbModelo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbModelo.Items.AddRange(new object[] {
            "NF-e",
            "NFC-e",
            "CF-e"});
            this.cbModelo.Name = "cbModelo";
            this.cbModelo.Size = new Size(75, 25);
            this.cbModelo.SelectedIndexChanged += new EventHandler(this.cbModelo_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(108, 22);
            this.toolStripLabel1.Text = "Pasta dos arquivos";
            // 
            // cbTipoMonitoracao
            // 
            this.cbTipoMonitoracao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoMonitoracao.FlatStyle = FlatStyle.Flat;
            this.cbTipoMonitoracao.ForeColor = Color.Navy;
            this.cbTipoMonitoracao.Items.AddRange(new object[] {
            "Enviar",
            "Enviados",
            "Notas com erro",
            "On-line",
            "Pendentes"});
            this.cbTipoMonitoracao.Name = "cbTipoMonitoracao";
            this.cbTipoMonitoracao.Size = new Size(130, 25);
            this.cbTipoMonitoracao.SelectedIndexChanged += new EventHandler(this.cbTipoMonitoracao_SelectedIndexChanged);
            // 
            // tbrEmailContador
            // 
            this.tbrEmailContador.Alignment = ToolStripItemAlignment.Right;
            this.tbrEmailContador.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbrEmailContador.ForeColor = Color.Black;
            this.tbrEmailContador.Image = ((Image)(resources.GetObject("tbrEmailContador.Image")));
            this.tbrEmailContador.ImageTransparentColor = Color.Magenta;
            this.tbrEmailContador.Name = "tbrEmailContador";
            this.tbrEmailContador.Size = new Size(142, 22);
            this.tbrEmailContador.Text = "E-Mail para Contador";
            this.tbrEmailContador.Click += new EventHandler(this.tbrEmailContador_Click);
            // 
            // lblAno
            // 
            this.lblAno.ForeColor = Color.White;
            this.lblAno.Name = "lblAno";
            this.lblAno.Size = new Size(32, 22);
            this.lblAno.Text = "Ano:";
            // 
            // cbAno
            // 
            this.cbAno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAno.FlatStyle = FlatStyle.Flat;
            this.cbAno.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbAno.Name = "cbAno";
            this.cbAno.Size = new Size(80, 25);
            this.cbAno.SelectedIndexChanged += new EventHandler(this.cbAno_SelectedIndexChanged);
            // 
            // tbrAbrirPasta
            // 
            this.tbrAbrirPasta.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbrAbrirPasta.Image = ((Image)(resources.GetObject("tbrAbrirPasta.Image")));
            this.tbrAbrirPasta.ImageTransparentColor = Color.Magenta;
            this.tbrAbrirPasta.Name = "tbrAbrirPasta";
            this.tbrAbrirPasta.Size = new Size(23, 22);
            this.tbrAbrirPasta.Text = "toolStripButton1";
            this.tbrAbrirPasta.ToolTipText = "Abrir Pasta de XML";
            this.tbrAbrirPasta.Click += new EventHandler(this.tbrAbrirPasta_Click);
            // 
            // pnTopoArquivosXml
            // 
            this.pnTopoArquivosXml.BackColor = Color.DodgerBlue;
            this.pnTopoArquivosXml.Controls.Add(this.label142);
            this.pnTopoArquivosXml.Dock = DockStyle.Top;
            this.pnTopoArquivosXml.Location = new Point(0, 0);
            this.pnTopoArquivosXml.Name = "pnTopoArquivosXml";
            this.pnTopoArquivosXml.Size = new Size(811, 25);
            this.pnTopoArquivosXml.TabIndex = 2;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label142.ForeColor = Color.White;
            this.label142.Location = new Point(388, 5);
            this.label142.Name = "label142";
            this.label142.Size = new Size(94, 13);
            this.label142.TabIndex = 0;
            this.label142.Text = "Arquivos XML";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = SystemColors.Control;
            this.splitter1.BorderStyle = BorderStyle.Fixed3D;
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.Location = new Point(17, 147);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(811, 14);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            this.splitter1.DoubleClick += new EventHandler(this.splitter1_DoubleClick);
            // 
            // pnDanfe
            // 
            this.pnDanfe.Controls.Add(this.crArquivos);
            this.pnDanfe.Controls.Add(this.pnTopo);
            this.pnDanfe.Dock = DockStyle.Fill;
            this.pnDanfe.Location = new Point(17, 161);
            this.pnDanfe.Name = "pnDanfe";
            this.pnDanfe.Size = new Size(811, 290);
            this.pnDanfe.TabIndex = 17;
            // 
            // crArquivos
            // 
            this.crArquivos.ActiveViewIndex = -1;
            this.crArquivos.BorderStyle = BorderStyle.FixedSingle;
            this.crArquivos.Cursor = Cursors.Default;
            this.crArquivos.Dock = DockStyle.Fill;
            this.crArquivos.Location = new Point(0, 27);
            this.crArquivos.Name = "crArquivos";
            this.crArquivos.SelectionFormula = "";
            this.crArquivos.ShowExportButton = false;
            this.crArquivos.ShowPrintButton = false;
            this.crArquivos.Size = new Size(811, 263);
            this.crArquivos.TabIndex = 15;
            this.crArquivos.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crArquivos.ViewTimeSelectionFormula = "";
            // 
            // Nt_04_00
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(828, 451);
            this.Controls.Add(this.pnDanfe);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnArquivosXML);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Nt_04_00";
            this.Activated += new EventHandler(this.Nt_04_00_Activated);
            ((ISupportInitialize)(this.dsManual)).EndInit();
            ((ISupportInitialize)(this.dtArquivos)).EndInit();
            // bsArquivos: ligado depois que o dsManual recebeu a tabela (no Mono, ligado antes, perde o DataMember)
            this.bsArquivos.DataMember = "dtArquivos";
            this.bsArquivos.DataSource = this.dsManual;
            this.pnTopo.ResumeLayout(false);
            this.pnTopo.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.pnArquivosXML.ResumeLayout(false);
            this.pnArquivosXML.PerformLayout();
            this.pnEnviarEmail.ResumeLayout(false);
            this.pnEnviarEmail.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.picFecharCancelar)).EndInit();
            ((ISupportInitialize)(this.gridArquivos)).EndInit();
            ((ISupportInitialize)(this.bsArquivos)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnTopoArquivosXml.ResumeLayout(false);
            this.pnTopoArquivosXml.PerformLayout();
            this.pnDanfe.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
