using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Aba "Outros" das telas de emissão (Nt_02_00, Nt_08_00), que a criam e a põem numa aba:
    /// documentos referenciados (NF modelo 1, NF-e, produtor/CT-e, ECF), grupos específicos do produto
    /// (combustíveis, veículos novos, medicamentos, armamentos), itens do pedido de compra e ICOPI.
    /// </summary>
    public partial class Nt_02_40 : Form
    {
        public static Nt_02_40 nt_02_40;

        public Nt_02_40()
        {
            InitializeComponent();
            nt_02_40 = this;
        }

        // a tela de emissão em que esta aba está (a que a criou); sem ela, a NFC-e aberta
        dynamic Tela { get { return ParentForm ?? Nt_08_00.nt_08_00; } }

        // o grupo específico escolhido carrega os itens da nota no grid dele
        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridCombustiveis.Visible = cbTipo.SelectedIndex == 1;
            gridVeiculosNovos.Visible = cbTipo.SelectedIndex == 2;
            gridMed.Visible = cbTipo.SelectedIndex == 3;
            gridArmamento.Visible = cbTipo.SelectedIndex == 4;
            if (Tela == null) return;
            switch (cbTipo.SelectedIndex)
            {
                case 1: CarregaCombustiveis(); gridCombustiveis.Size = new Size(953, 160); break;
                case 2: CarregaVeiculosNovos(); gridVeiculosNovos.Size = new Size(953, 160); break;
                case 3: CarregaMedicamentos(); gridMed.Size = new Size(953, 160); break;
                case 4: CarregaArmamento(); gridArmamento.Size = new Size(953, 160); break;
            }
        }

        public DataSet dsOutros;
        public DataTable dtNFref, dtNFeref, dtrefNFP, dtrefECF, dtCombustiveis, dtVeiculosNovos, dtMedicamentos, dtArmamento, dtItensCompra;
        public BindingSource bsNotaRed, bsNfeRefPR, bsrefECF;
        public DataGridView gridNFRef, gridNFeRef, gridNFRefPR, gridNFRefCF, gridCombustiveis, gridVeiculosNovos, gridMed, gridArmamento, gridItensCompra;
        public TextBox txtNNfRef, txtNNfeRef, txt_xPed, txtNumeroIcopi;
        public CheckBox ckCIDE, ckDefItensCompra;
        public ComboBox cbTipo;
        public Button btnAddNFRef, btnAddNFPR, btnAddCF;
        private Panel pnReferencias, pnEspecificos;
        private IContainer components = null;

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
            {
                string[] p = c.Split(':');
                dt.Columns.Add(p[0], p.Length > 1 ? (p[1] == "bool" ? typeof(bool) : p[1] == "double" ? typeof(double) : typeof(int)) : typeof(string));
            }
            return dt;
        }

        DataGridView Grade(string nome, Control pai, int x, int y, int largura, int altura, object fonte, bool remover, params string[] colunas)
        {
            DataGridView g = new DataGridView();
            g.Name = nome;
            g.Location = new Point(x, y);
            g.Size = new Size(largura, altura);
            g.AutoGenerateColumns = false;
            g.AllowUserToAddRows = false;
            g.RowHeadersVisible = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            if (remover)
                g.Columns.Add(new DataGridViewButtonColumn { Name = "colRemover", HeaderText = "", Text = "X", UseColumnTextForButtonValue = true, FillWeight = 20 });
            foreach (string c in colunas)
            {
                // nome da coluna|propriedade|cabeçalho
                string[] p = c.Split('|');
                g.Columns.Add(new DataGridViewTextBoxColumn { Name = p[0], DataPropertyName = p[1], HeaderText = p.Length > 2 ? p[2] : p[1] });
            }
            g.DataSource = fonte;
            g.DataError += gridDataError;
            g.EditingControlShowing += gridControlShowing_EditingControlShowing;
            pai.Controls.Add(g);
            return g;
        }

        static Label Rotulo(Control pai, string texto, int x, int y)
        {
            Label l = new Label { Text = texto, Location = new Point(x, y), AutoSize = true };
            pai.Controls.Add(l);
            return l;
        }

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            dsOutros = new DataSet("dsOutros");
            dtNFref = Tabela(dsOutros, "dtNFref", "cUF", "AAMM", "CNPJ", "mod", "serie", "nNF");
            dtNFeref = Tabela(dsOutros, "dtNFeref", "nota", "chave");
            dtrefNFP = Tabela(dsOutros, "dtrefNFP", "cUF", "AAMM", "CNPJ", "CPF", "IE", "mod", "serie", "nNF", "refCTe");
            dtrefECF = Tabela(dsOutros, "dtrefECF", "mod", "nECF", "nCOO");
            dtCombustiveis = Tabela(dsOutros, "dtCombustiveis", "codigo", "produto", "cProdANP", "descANP", "CODIF", "qTemp:double", "UFCons", "qBCprod:double",
                "vAliqProd:double", "vCIDE:double", "pMixGN:double", "pGLP:double", "pGNn:double", "pGNi:double", "vPart:double", "qBCMonoRet:double",
                "dRemICMSRet:double", "vICMSMonoRet:double", "qBCMonoIBS:double", "adRemIBS:double", "adRemCBS:double", "vIBSMono:double", "vCBSMono:double",
                "qBCMonoRetenIBS:double", "adRemIBSReten:double", "vIBSMonoReten:double", "adRemCBSReten:double", "vCBSMonoReten:double", "qBCMonoRetIBS:double",
                "adRemIBSRet:double", "vIBSMonoRet:double", "adRemCBSRet:double", "vCBSMonoRet:double", "pDifIBS:double", "vIBSMonoDif:double", "pDifCBS:double",
                "vCBSMonoDif:double", "vTotIBSMonoItem:double", "vTotCBSMonoItem:double");
            dtVeiculosNovos = Tabela(dsOutros, "dtVeiculosNovos", "item", "codigo_produto", "produto", "cadastro:bool", "tipo_operacao", "chassi_veiculo", "cor_veiculo",
                "descricao_cor", "potencia_motor", "cilindradas", "peso_bruto", "peso_liquido", "serial", "tipo_combustivel", "numero_motor", "cap_max_tracao",
                "distancia_eixos", "ano_modelo", "ano_fabricacao", "tipo_pintura", "tipo_veiculo", "especie_veiculo", "condicao_vin", "condicao_veiculo",
                "condicao_marca", "codigo_cor", "capacidade_maxima", "restricao");
            dtMedicamentos = Tabela(dsOutros, "dtMedicamentos", "selecionar:bool", "codigo", "produto", "nLote", "qLote", "dFab", "dVal", "vPMC");
            dtArmamento = Tabela(dsOutros, "dtArmamento", "codigo", "produto", "tpArma", "nSerie", "nCano", "descr");
            dtItensCompra = Tabela(dsOutros, "dtItensCompra", "codigo", "produto", "item", "pedido");
            bsNotaRed = new BindingSource(components) { DataSource = dtNFref };
            bsNfeRefPR = new BindingSource(components) { DataSource = dtrefNFP };
            bsrefECF = new BindingSource(components) { DataSource = dtrefECF };

            pnReferencias = new Panel { Name = "pnReferencias", Location = new Point(0, 0), Size = new Size(960, 330) };
            Rotulo(pnReferencias, "NF modelo 1/1A (número)", 6, 6);
            txtNNfRef = new TextBox { Name = "txtNNfRef", Location = new Point(6, 24), Size = new Size(100, 20) };
            txtNNfRef.PreviewKeyDown += txtNNfRef_PreviewKeyDown;
            btnAddNFRef = new Button { Name = "btnAddNFRef", Text = "Adicionar", Location = new Point(112, 22), Size = new Size(80, 24) };
            btnAddNFRef.Click += btnAddNFRef_Click;
            pnReferencias.Controls.AddRange(new Control[] { txtNNfRef, btnAddNFRef });
            gridNFRef = Grade("gridNFRef", pnReferencias, 6, 50, 470, 120, bsNotaRed, true, "cUFDataGridViewTextBoxColumn|cUF|UF",
                "aAMMDataGridViewTextBoxColumn|AAMM", "cNPJDataGridViewTextBoxColumn|CNPJ", "modDataGridViewTextBoxColumn|mod|Modelo",
                "serieDataGridViewTextBoxColumn|serie|Série", "nNFDataGridViewTextBoxColumn|nNF|Número");
            gridNFRef.CellClick += gridNFRef_CellClick;
            gridNFRef.CellValidating += gridMed_CellValidating;

            Rotulo(pnReferencias, "NF-e referenciadas", 484, 6);
            txtNNfeRef = new TextBox { Name = "txtNNfeRef", Location = new Point(484, 24), Size = new Size(100, 20), Text = "0" };
            pnReferencias.Controls.Add(txtNNfeRef);
            gridNFeRef = Grade("gridNFeRef", pnReferencias, 484, 50, 470, 120, dtNFeref, false, "notaDataGridViewTextBoxColumn|nota|Nota", "chaveDataGridViewTextBoxColumn|chave|Chave de acesso");
            gridNFeRef.AllowUserToAddRows = true;

            Rotulo(pnReferencias, "Nota de produtor / CT-e", 6, 176);
            btnAddNFPR = new Button { Name = "btnAddNFPR", Text = "Adicionar", Location = new Point(160, 172), Size = new Size(80, 24) };
            btnAddNFPR.Click += btnAddNFPR_Click;
            pnReferencias.Controls.Add(btnAddNFPR);
            gridNFRefPR = Grade("gridNFRefPR", pnReferencias, 6, 200, 470, 120, bsNfeRefPR, true, "cUFDataGridViewTextBoxColumn1|cUF|UF",
                "aAMMDataGridViewTextBoxColumn1|AAMM", "cNPJDataGridViewTextBoxColumn1|CNPJ", "cPFDataGridViewTextBoxColumn|CPF", "iEDataGridViewTextBoxColumn|IE",
                "modDataGridViewTextBoxColumn1|mod|Modelo", "serieDataGridViewTextBoxColumn1|serie|Série", "nNFDataGridViewTextBoxColumn1|nNF|Número",
                "refCTeDataGridViewTextBoxColumn|refCTe|CT-e");
            gridNFRefPR.CellClick += gridNFRefPR_CellClick;

            Rotulo(pnReferencias, "Cupom fiscal (ECF)", 484, 176);
            btnAddCF = new Button { Name = "btnAddCF", Text = "Adicionar", Location = new Point(640, 172), Size = new Size(80, 24) };
            btnAddCF.Click += btnAddCF_Click;
            pnReferencias.Controls.Add(btnAddCF);
            gridNFRefCF = Grade("gridNFRefCF", pnReferencias, 484, 200, 470, 120, bsrefECF, true, "modDataGridViewTextBoxColumn2|mod|Modelo",
                "nECFDataGridViewTextBoxColumn|nECF|ECF", "nCOODataGridViewTextBoxColumn|nCOO|COO");
            gridNFRefCF.CellClick += gridNFRefCF_CellClick;

            pnEspecificos = new Panel { Name = "pnEspecificos", Location = new Point(0, 330), Size = new Size(960, 360) };
            Rotulo(pnEspecificos, "Produto específico", 6, 8);
            cbTipo = new ComboBox { Name = "cbTipo", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 4), Size = new Size(160, 21) };
            cbTipo.Items.AddRange(new object[] { "Nenhum", "Combustíveis", "Veículos novos", "Medicamentos", "Armamentos" });
            cbTipo.SelectedIndexChanged += cbTipo_SelectedIndexChanged;
            ckCIDE = new CheckBox { Name = "ckCIDE", Text = "CIDE", Location = new Point(280, 6), AutoSize = true };
            ckCIDE.Click += ckCIDE_Click;
            Rotulo(pnEspecificos, "ICOPI", 350, 8);
            txtNumeroIcopi = new TextBox { Name = "txtNumeroIcopi", Location = new Point(390, 4), Size = new Size(100, 20) };
            ckDefItensCompra = new CheckBox { Name = "ckDefItensCompra", Text = "Itens do pedido de compra", Location = new Point(510, 6), AutoSize = true };
            Rotulo(pnEspecificos, "xPed", 700, 8);
            txt_xPed = new TextBox { Name = "txt_xPed", Location = new Point(740, 4), Size = new Size(120, 20) };
            pnEspecificos.Controls.AddRange(new Control[] { cbTipo, ckCIDE, txtNumeroIcopi, ckDefItensCompra, txt_xPed });

            gridCombustiveis = Grade("gridCombustiveis", pnEspecificos, 6, 32, 953, 0, dtCombustiveis, false, "codigoProdComb|codigo|Código", "colCombproduto|produto|Produto",
                "cProdANPDataGridViewTextBoxColumn|cProdANP|Cód. ANP", "descANP|descANP|Descrição ANP", "cODIFDataGridViewTextBoxColumn|CODIF", "qTempDataGridViewTextBoxColumn|qTemp",
                "UFCons|UFCons|UF", "pMixGN|pMixGN", "colCombBCCIDE|qBCprod|BC CIDE", "colCombValAliqCIDE|vAliqProd|Alíq. CIDE", "colCombValorCIDE|vCIDE|Valor CIDE");
            gridCombustiveis.DataError -= gridDataError;
            gridCombustiveis.DataError += gridCombustiveis_DataError;
            gridVeiculosNovos = Grade("gridVeiculosNovos", pnEspecificos, 6, 32, 953, 0, dtVeiculosNovos, false, "colItemVeiculo|item|Item", "codigoVeiculo|codigo_produto|Código",
                "produtoVeiculo|produto|Produto", "chassi|chassi_veiculo|Chassi");
            gridVeiculosNovos.Columns.Add(new DataGridViewCheckBoxColumn { Name = "cadastro", DataPropertyName = "cadastro", HeaderText = "Cadastrado" });
            gridVeiculosNovos.Columns.Add(new DataGridViewButtonColumn { Name = "veiculo", HeaderText = "", Text = "Dados", UseColumnTextForButtonValue = true });
            gridVeiculosNovos.Columns.Add(new DataGridViewButtonColumn { Name = "colRemVeic", HeaderText = "", Text = "Remover", UseColumnTextForButtonValue = true });
            gridVeiculosNovos.CellClick += gridVeiculosNovos_CellClick;
            gridMed = Grade("gridMed", pnEspecificos, 6, 32, 953, 0, dtMedicamentos, false, "codigoMed|codigo|Código", "produtoMed|produto|Produto", "nLoteDataGridViewTextBoxColumn|nLote|Lote",
                "qLoteDataGridViewTextBoxColumn|qLote|Qtde. lote", "dFabDataGridViewTextBoxColumn|dFab|Fabricação", "dvalDataGridViewTextBoxColumn|dVal|Validade",
                "vPMCDataGridViewTextBoxColumn|vPMC|Preço máximo");
            gridMed.CellValidating += gridMed_CellValidating;
            gridArmamento = Grade("gridArmamento", pnEspecificos, 6, 32, 953, 0, dtArmamento, false, "codigoArma|codigo|Código", "produtoArma|produto|Produto", "tpArma|tpArma|Tipo",
                "nSerie|nSerie|Série", "nCano|nCano|Cano", "descr|descr|Descrição");
            gridItensCompra = Grade("gridItensCompra", pnEspecificos, 6, 200, 953, 150, dtItensCompra, false, "codigoCompra|codigo|Código", "produtoCompra|produto|Produto",
                "itemDataGridViewTextBoxColumn1|item|Item do pedido", "pedidoCompra|pedido|Pedido");
            foreach (DataGridView g in new[] { gridCombustiveis, gridVeiculosNovos, gridMed, gridArmamento, gridItensCompra })
                g.Visible = false;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(960, 690);
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;
            Controls.Add(pnEspecificos);
            Controls.Add(pnReferencias);
            Name = "Nt_02_40";
            Text = "Outros";
            ResumeLayout(false);
        }
    }
}
