using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    partial class Nt_02_30
    {
        private IContainer components = null;
        public DataSet dsImportacao;
        public DataTable dtImportacao, dtImportProdutos, dtAdicoesImp, dtExportacao;
        public BindingSource bsImportacao, bsImpProd, bsExportacao;
        public Panel pnImportacao, pnTopoImport, pnExportacao, pnExportTopo;
        public GroupBox gpDI, gpValoresImportacao, gpExportacao;
        public CheckBox ckImportacao, ckPorProdImport, ckExportacao, ckPorProdExp;
        public DataGridView gridImportacao, gridImportProd, gridExportacao, gridExportProd;
        public ComboBox cbUfEmbarqueExp;
        public TextBox txtLocalEmbarqueExp, txtExpLocalDespacho, txtDespAduaneiras, txtValIOF, txtValBaseImp, txtValorTotalII;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        static DataTable Tabela(DataSet ds, string nome, params string[] colunas)
        {
            DataTable dt = ds.Tables.Add(nome);
            foreach (string c in colunas)
                dt.Columns.Add(c);
            return dt;
        }

        static DataGridView Grade(string nome, Control pai, int x, int y, int largura, int altura, object fonte, params string[] colunas)
        {
            DataGridView g = new DataGridView { Name = nome, Location = new Point(x, y), Size = new Size(largura, altura), AutoGenerateColumns = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string c in colunas)
                g.Columns.Add(new DataGridViewTextBoxColumn { Name = "col" + c, DataPropertyName = c, HeaderText = c });
            g.DataSource = fonte;
            g.DataError += (s, e) => { };
            pai.Controls.Add(g);
            return g;
        }

        static TextBox Campo(Control pai, string nome, string rotulo, int x, int y, int largura)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(x, y), AutoSize = true });
            TextBox t = new TextBox { Name = nome, Location = new Point(x, y + 16), Size = new Size(largura, 20), Text = rotulo.StartsWith("Valor") || rotulo.StartsWith("Desp") || rotulo.StartsWith("IOF") ? "0,00" : "" };
            pai.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            dsImportacao = new DataSet("dsImportacao");
            dtImportacao = Tabela(dsImportacao, "dtImportacao", "nDI", "dDI", "xLocDesemb", "UFDesemb", "dDesemb", "tpViaTransp", "vAFRMM", "tpIntermedio",
                "CNPJ", "UFTerceiro", "cExportador", "item", "item_produto");
            dtImportProdutos = Tabela(dsImportacao, "dtImportProdutos", "item", "codigo", "produto");
            dtAdicoesImp = Tabela(dsImportacao, "dtAdicoesImp", "nAdicao", "nSeqAdicC", "cFabricante", "vDescDI", "nDraw", "item", "codigo_produto");
            dtExportacao = Tabela(dsImportacao, "dtExportacao", "nDraw", "nRE", "qExport", "chNFe", "item_produto");
            bsImportacao = new BindingSource(components) { DataSource = dtImportacao };
            bsImpProd = new BindingSource(components) { DataSource = dtImportProdutos };
            bsExportacao = new BindingSource(components) { DataSource = dtExportacao };

            pnImportacao = new Panel { Name = "pnImportacao", Dock = DockStyle.Top, Height = 305 };
            pnTopoImport = new Panel { Name = "pnTopoImport", Dock = DockStyle.Top, Height = 30 };
            ckImportacao = new CheckBox { Name = "ckImportacao", Text = "Nota de importação", Location = new Point(6, 6), AutoSize = true };
            ckImportacao.Click += ckImportacao_Click;
            ckPorProdImport = new CheckBox { Name = "ckPorProdImport", Text = "DI por produto", Location = new Point(200, 6), AutoSize = true };
            pnTopoImport.Controls.AddRange(new Control[] { ckImportacao, ckPorProdImport });
            gpDI = new GroupBox { Name = "gpDI", Text = "Declarações de importação", Location = new Point(0, 32), Size = new Size(955, 200) };
            gridImportProd = Grade("gridImportProd", gpDI, 6, 18, 330, 176, bsImpProd, "item", "codigo", "produto");
            gridImportProd.Visible = false;
            gridImportacao = Grade("gridImportacao", gpDI, 6, 18, 945, 176, bsImportacao, "nDI", "dDI", "xLocDesemb", "UFDesemb", "dDesemb", "tpViaTransp",
                "vAFRMM", "tpIntermedio", "CNPJ", "UFTerceiro", "cExportador");
            gpValoresImportacao = new GroupBox { Name = "gpValoresImportacao", Text = "Valores da importação", Location = new Point(0, 234), Size = new Size(955, 64) };
            txtDespAduaneiras = Campo(gpValoresImportacao, "txtDespAduaneiras", "Despesas aduaneiras", 6, 18, 120);
            txtValIOF = Campo(gpValoresImportacao, "txtValIOF", "IOF", 140, 18, 120);
            txtValBaseImp = Campo(gpValoresImportacao, "txtValBaseImp", "Valor base imp.", 274, 18, 120);
            txtValorTotalII = Campo(gpValoresImportacao, "txtValorTotalII", "Valor total II", 408, 18, 120);
            pnImportacao.Controls.AddRange(new Control[] { gpValoresImportacao, gpDI, pnTopoImport });

            pnExportacao = new Panel { Name = "pnExportacao", Dock = DockStyle.Top, Height = 300 };
            pnExportTopo = new Panel { Name = "pnExportTopo", Dock = DockStyle.Top, Height = 60 };
            ckExportacao = new CheckBox { Name = "ckExportacao", Text = "Nota de exportação", Location = new Point(6, 6), AutoSize = true };
            ckExportacao.Click += ckExportacao_Click;
            ckPorProdExp = new CheckBox { Name = "ckPorProdExp", Text = "Por produto", Location = new Point(200, 6), AutoSize = true };
            pnExportTopo.Controls.Add(new Label { Text = "UF embarque", Location = new Point(320, 4), AutoSize = true });
            cbUfEmbarqueExp = new ComboBox { Name = "cbUfEmbarqueExp", Location = new Point(320, 20), Size = new Size(60, 21) };
            cbUfEmbarqueExp.Items.AddRange(new object[] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR",
                "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" });
            txtLocalEmbarqueExp = Campo(pnExportTopo, "txtLocalEmbarqueExp", "Local de embarque", 400, 4, 220);
            txtExpLocalDespacho = Campo(pnExportTopo, "txtExpLocalDespacho", "Local de despacho", 640, 4, 220);
            pnExportTopo.Controls.AddRange(new Control[] { ckExportacao, ckPorProdExp, cbUfEmbarqueExp });
            gpExportacao = new GroupBox { Name = "gpExportacao", Text = "Registros de exportação", Location = new Point(0, 62), Size = new Size(955, 230) };
            gridExportProd = Grade("gridExportProd", gpExportacao, 6, 18, 330, 206, bsImpProd, "item", "codigo", "produto");
            gridExportProd.Visible = false;
            gridExportacao = Grade("gridExportacao", gpExportacao, 6, 18, 945, 206, bsExportacao, "nDraw", "nRE", "qExport", "chNFe");
            pnExportacao.Controls.AddRange(new Control[] { gpExportacao, pnExportTopo });

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(960, 610);
            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(pnExportacao);
            Controls.Add(pnImportacao);
            Name = "Nt_02_30";
            Text = "Importação e exportação";
            ResumeLayout(false);
        }
    }
}
