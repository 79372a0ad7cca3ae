using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    partial class Ge_79_50
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        private TabPage tabRegra, tabPreco;
        private TextBox txtNumeroRegra, txtCFOPExclui, txtNCMExclui;
        private Button btnClona, btnExcluiCFOP, btnExcluirNCM, btnEstados, btnCalcular, btnCalcular2;
        private ComboBox cbSTICMS, cbCST_IPI, cbCST_PIS, cbCST_Cofins, cbEstados;
        private TextBox_Monetario txtICMS, txtRedBaseICMS, txtMVA, txtAliqInterna, txtIPI, txtPis, txtCOFINS;
        private CheckBox ckICMSIPIbASEicms, ckFreteICMS, ckSeguroICMS, ckOutrasICMS;
        private CheckBox ckFretePis, ckSeguroPis, ckOutrasPis, ckFreteCofins, ckSeguroCofins, ckOutraCofins;
        private Grid3 gridCFOPsInclui, gridCFOPsExclui, gridNCMsInclui, gridNCMsExclui, gridEstados;
        private BindingSource bsCFOPInclui, bsCFOPExclui, bsNCMInclui, bsNCMExclui, bsEstados;
        private DataTable dtCFOPInclui, dtCFOPExclui, dtNCMInclui, dtNCMExclui, dtEstados;
        private GroupBoxCustom groupBoxCustom1, groupBoxCustom2;
        private TextBox_Monetario txtIRPJ, txtContrSocial, txtINSS, txtComissoes, txtFinanceiro, txtCustoFixo, txtLucro, txtISS,
            txtIndice, txtCustoOriginal, txtCustoProduto, txtPrecoFinal;
        private TextBox_Monetario txtICMSFrete, txtPISFrete, txtCofinsFrete, txtIRPJFrete, txtContrSocialFrete, txtINSSFrete,
            txtComissoesFrete, txtFinanceiroFrete, txtCustoFixoFrete, txtLucroFrete, txtISSFrete, txtIPIFrete, txtIndiceFrete, txtCustoFrete;
        private RadioButton rbModelo1, rbModelo2;
        private TextBox_Monetario txtCustoOriginal2, txtPercSN, txtPercComInt, txtPercDA, txtPercDespFin, txtPercFrete, txtPercMargem,
            txtIndiceMarkup1, txtIndiceMarkup2, txtVIPIMod2, txtValSubstMod2, txtValPisMod2, txtValCofinsMod2, txtValFreteMod2,
            txtValSeguroMod2, txtValOutrasMod2, txtMarkupMod2, txtPrecoFinal2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // rótulo e caixa de valor lado a lado dentro de pai
        private TextBox_Monetario Campo(Control pai, string rotulo, string nome, int x, int y)
        {
            pai.Controls.Add(new Label { AutoSize = true, Location = new Point(x, y + 3), Text = rotulo });
            TextBox_Monetario txt = new TextBox_Monetario { Name = nome, Location = new Point(x + 105, y), Size = new Size(80, 20), TextAlign = HorizontalAlignment.Right };
            pai.Controls.Add(txt);
            return txt;
        }

        private ComboBox Combo(Control pai, string rotulo, string nome, int y, object[] itens)
        {
            pai.Controls.Add(new Label { AutoSize = true, Location = new Point(10, y + 3), Text = rotulo });
            ComboBox cb = new ComboBox { Name = nome, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(125, y), Size = new Size(410, 21) };
            cb.Items.AddRange(itens);
            pai.Controls.Add(cb);
            return cb;
        }

        private CheckBox Caixa(Control pai, string texto, string nome, int x, int y)
        {
            CheckBox ck = new CheckBox { AutoSize = true, Name = nome, Location = new Point(x, y), Text = texto };
            pai.Controls.Add(ck);
            return ck;
        }

        // lista de uma regra: coluna 0 exclui a linha, coluna 1 mostra o valor (coluna da tabela)
        private Grid3 Lista(Control pai, string titulo, string nome, string nome_coluna, string campo, BindingSource bs, DataTable dt, int x)
        {
            pai.Controls.Add(new Label { AutoSize = true, Location = new Point(x, 290), Text = titulo });
            dt.Columns.Add(campo);
            bs.DataSource = dt;
            Grid3 grid = new Grid3 { Name = nome, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false,
                Location = new Point(x, 335), Size = new Size(170, 200) };
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "colExcluir", HeaderText = "", Text = "X", UseColumnTextForButtonValue = true, Width = 30 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = nome_coluna, HeaderText = titulo, DataPropertyName = campo, Width = 110 });
            grid.DataSource = bs;
            pai.Controls.Add(grid);
            return grid;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            object[] cst_pis_cofins = new object[] {
                "01 - Operação tributável com alíquota básica", "02 - Operação tributável com alíquota diferenciada",
                "03 - Operação tributável com alíquota por unidade de medida", "04 - Operação tributável monofásica - revenda a alíquota zero",
                "05 - Operação tributável por substituição tributária", "06 - Operação tributável a alíquota zero",
                "07 - Operação isenta da contribuição", "08 - Operação sem incidência da contribuição",
                "09 - Operação com suspensão da contribuição", "49 - Outras operações de saída", "99 - Outras operações" };
            this.tabControl1 = new TabControl();
            this.tabRegra = new TabPage("Regra de tributação");
            this.tabPreco = new TabPage("Formação de preço");
            this.bsCFOPInclui = new BindingSource(this.components);
            this.bsCFOPExclui = new BindingSource(this.components);
            this.bsNCMInclui = new BindingSource(this.components);
            this.bsNCMExclui = new BindingSource(this.components);
            this.bsEstados = new BindingSource(this.components);
            this.dtCFOPInclui = new DataTable("dtCFOPInclui");
            this.dtCFOPExclui = new DataTable("dtCFOPExclui");
            this.dtNCMInclui = new DataTable("dtNCMInclui");
            this.dtNCMExclui = new DataTable("dtNCMExclui");
            this.dtEstados = new DataTable("dtEstados");
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "FORMAÇÃO DE PREÇO E REGRAS DE TRIBUTAÇÃO";
            // 
            // número da regra
            // 
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(12, 48), Text = "Nº da regra:" });
            this.txtNumeroRegra = new TextBox { Name = "txtNumeroRegra", Location = new Point(90, 45), Size = new Size(80, 20) };
            this.txtNumeroRegra.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtNumeroRegra_PreviewKeyDown);
            this.btnClona = new Button { Name = "btnClona", Location = new Point(180, 43), Size = new Size(110, 24), Text = "Clonar regra" };
            this.btnClona.Click += new System.EventHandler(this.btnClona_Click);
            this.Controls.Add(this.txtNumeroRegra);
            this.Controls.Add(this.btnClona);
            // 
            // tabRegra: situações tributárias, alíquotas e o que entra nas bases
            // 
            this.cbSTICMS = Combo(this.tabRegra, "CST / CSOSN ICMS:", "cbSTICMS", 10, new object[0]);
            this.cbSTICMS.SelectedIndexChanged += new System.EventHandler(this.cbSTICMS_SelectedIndexChanged);
            this.txtICMS = Campo(this.tabRegra, "ICMS %", "txtICMS", 10, 40);
            this.txtRedBaseICMS = Campo(this.tabRegra, "Red. base ICMS %", "txtRedBaseICMS", 210, 40);
            this.txtMVA = Campo(this.tabRegra, "MVA %", "txtMVA", 410, 40);
            this.txtAliqInterna = Campo(this.tabRegra, "Alíq. interna %", "txtAliqInterna", 610, 40);
            this.ckICMSIPIbASEicms = Caixa(this.tabRegra, "IPI na base do ICMS", "ckICMSIPIbASEicms", 10, 70);
            this.ckFreteICMS = Caixa(this.tabRegra, "Frete", "ckFreteICMS", 180, 70);
            this.ckSeguroICMS = Caixa(this.tabRegra, "Seguro", "ckSeguroICMS", 260, 70);
            this.ckOutrasICMS = Caixa(this.tabRegra, "Outras despesas", "ckOutrasICMS", 340, 70);
            this.cbCST_IPI = Combo(this.tabRegra, "CST IPI:", "cbCST_IPI", 105, new object[] {
                "00 - Entrada com recuperação de crédito", "01 - Entrada tributada com alíquota zero", "02 - Entrada isenta",
                "03 - Entrada não tributada", "04 - Entrada imune", "05 - Entrada com suspensão", "49 - Outras entradas",
                "50 - Saída tributada", "51 - Saída tributada com alíquota zero", "52 - Saída isenta", "53 - Saída não tributada",
                "54 - Saída imune", "55 - Saída com suspensão", "99 - Outras saídas" });
            this.cbCST_IPI.SelectedIndexChanged += new System.EventHandler(this.cbCST_IPI_SelectedIndexChanged);
            this.txtIPI = Campo(this.tabRegra, "IPI %", "txtIPI", 545, 105);
            this.txtIPI.Validating += new System.ComponentModel.CancelEventHandler(this.txtIPI_Validating);
            this.cbCST_PIS = Combo(this.tabRegra, "CST PIS:", "cbCST_PIS", 140, cst_pis_cofins);
            this.cbCST_PIS.SelectedIndexChanged += new System.EventHandler(this.cbCST_PIS_SelectedIndexChanged);
            this.txtPis = Campo(this.tabRegra, "PIS %", "txtPis", 545, 140);
            this.ckFretePis = Caixa(this.tabRegra, "Frete", "ckFretePis", 125, 165);
            this.ckSeguroPis = Caixa(this.tabRegra, "Seguro", "ckSeguroPis", 205, 165);
            this.ckOutrasPis = Caixa(this.tabRegra, "Outras despesas", "ckOutrasPis", 285, 165);
            this.cbCST_Cofins = Combo(this.tabRegra, "CST COFINS:", "cbCST_Cofins", 200, cst_pis_cofins);
            this.cbCST_Cofins.SelectedIndexChanged += new System.EventHandler(this.cbCST_Cofins_SelectedIndexChanged);
            this.txtCOFINS = Campo(this.tabRegra, "COFINS %", "txtCOFINS", 545, 200);
            this.ckFreteCofins = Caixa(this.tabRegra, "Frete", "ckFreteCofins", 125, 225);
            this.ckSeguroCofins = Caixa(this.tabRegra, "Seguro", "ckSeguroCofins", 205, 225);
            this.ckOutraCofins = Caixa(this.tabRegra, "Outras despesas", "ckOutraCofins", 285, 225);
            // 
            // listas da regra: CFOP e NCM a incluir e a excluir, estados
            // 
            this.gridCFOPsInclui = Lista(this.tabRegra, "CFOP incluir", "gridCFOPsInclui", "dataGridViewTextBoxColumn2", "cfop", this.bsCFOPInclui, this.dtCFOPInclui, 10);
            this.gridCFOPsInclui.CellClick += new DataGridViewCellEventHandler(this.gridCFOPsInclui_CellClick);
            this.gridCFOPsExclui = Lista(this.tabRegra, "CFOP excluir", "gridCFOPsExclui", "colCFOP", "cfop", this.bsCFOPExclui, this.dtCFOPExclui, 190);
            this.gridCFOPsExclui.CellClick += new DataGridViewCellEventHandler(this.gridCFOPsExclui_CellClick);
            this.txtCFOPExclui = new TextBox { Name = "txtCFOPExclui", Location = new Point(190, 308), Size = new Size(80, 20), MaxLength = 4 };
            this.btnExcluiCFOP = new Button { Name = "btnExcluiCFOP", Location = new Point(275, 306), Size = new Size(85, 24), Text = "Adicionar" };
            this.btnExcluiCFOP.Click += new System.EventHandler(this.btnExcluiCFOP_Click);
            this.gridNCMsInclui = Lista(this.tabRegra, "NCM incluir", "gridNCMsInclui", "colNCM", "ncm", this.bsNCMInclui, this.dtNCMInclui, 370);
            this.gridNCMsInclui.CellClick += new DataGridViewCellEventHandler(this.gridNCMsInclui_CellClick);
            this.gridNCMsExclui = Lista(this.tabRegra, "NCM excluir", "gridNCMsExclui", "dataGridViewTextBoxColumn1", "ncm", this.bsNCMExclui, this.dtNCMExclui, 550);
            this.gridNCMsExclui.CellClick += new DataGridViewCellEventHandler(this.gridNCMsExclui_CellClick);
            this.txtNCMExclui = new TextBox { Name = "txtNCMExclui", Location = new Point(550, 308), Size = new Size(80, 20), MaxLength = 8 };
            this.btnExcluirNCM = new Button { Name = "btnExcluirNCM", Location = new Point(635, 306), Size = new Size(85, 24), Text = "Adicionar" };
            this.btnExcluirNCM.Click += new System.EventHandler(this.btnExcluirNCM_Click);
            this.gridEstados = Lista(this.tabRegra, "Estados", "gridEstados", "colEstado", "estado", this.bsEstados, this.dtEstados, 730);
            this.gridEstados.CellClick += new DataGridViewCellEventHandler(this.gridEstados_CellClick);
            this.cbEstados = new ComboBox { Name = "cbEstados", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(730, 308), Size = new Size(60, 21) };
            this.cbEstados.Items.AddRange(new object[] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA",
                "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" });
            this.btnEstados = new Button { Name = "btnEstados", Location = new Point(795, 306), Size = new Size(85, 24), Text = "Adicionar" };
            this.btnEstados.Click += new System.EventHandler(this.btnEstados_Click);
            this.tabRegra.Controls.AddRange(new Control[] { this.txtCFOPExclui, this.btnExcluiCFOP, this.txtNCMExclui, this.btnExcluirNCM, this.cbEstados, this.btnEstados });
            // 
            // groupBoxCustom1: preço pelo índice (produto e frete)
            // 
            this.groupBoxCustom1 = new GroupBoxCustom { Name = "groupBoxCustom1", GroupTitle = "Preço pelo índice", Location = new Point(10, 10), Size = new Size(420, 500) };
            this.groupBoxCustom1.Controls.Add(new Label { AutoSize = true, Location = new Point(10, 22), Text = "Produto" });
            this.txtIRPJ = Campo(this.groupBoxCustom1, "IRPJ %", "txtIRPJ", 10, 45);
            this.txtContrSocial = Campo(this.groupBoxCustom1, "Contr. social %", "txtContrSocial", 10, 70);
            this.txtINSS = Campo(this.groupBoxCustom1, "INSS %", "txtINSS", 10, 95);
            this.txtComissoes = Campo(this.groupBoxCustom1, "Comissões %", "txtComissoes", 10, 120);
            this.txtFinanceiro = Campo(this.groupBoxCustom1, "Financeiro %", "txtFinanceiro", 10, 145);
            this.txtCustoFixo = Campo(this.groupBoxCustom1, "Custo fixo %", "txtCustoFixo", 10, 170);
            this.txtLucro = Campo(this.groupBoxCustom1, "Lucro %", "txtLucro", 10, 195);
            this.txtISS = Campo(this.groupBoxCustom1, "ISS %", "txtISS", 10, 220);
            this.txtCustoOriginal = Campo(this.groupBoxCustom1, "Custo", "txtCustoOriginal", 10, 260);
            this.txtCustoProduto = Campo(this.groupBoxCustom1, "Custo com IPI", "txtCustoProduto", 10, 285);
            this.txtIndice = Campo(this.groupBoxCustom1, "Índice", "txtIndice", 10, 310);
            this.groupBoxCustom1.Controls.Add(new Label { AutoSize = true, Location = new Point(215, 22), Text = "Frete" });
            this.txtICMSFrete = Campo(this.groupBoxCustom1, "ICMS %", "txtICMSFrete", 215, 45);
            this.txtPISFrete = Campo(this.groupBoxCustom1, "PIS %", "txtPISFrete", 215, 70);
            this.txtCofinsFrete = Campo(this.groupBoxCustom1, "COFINS %", "txtCofinsFrete", 215, 95);
            this.txtIRPJFrete = Campo(this.groupBoxCustom1, "IRPJ %", "txtIRPJFrete", 215, 120);
            this.txtContrSocialFrete = Campo(this.groupBoxCustom1, "Contr. social %", "txtContrSocialFrete", 215, 145);
            this.txtINSSFrete = Campo(this.groupBoxCustom1, "INSS %", "txtINSSFrete", 215, 170);
            this.txtComissoesFrete = Campo(this.groupBoxCustom1, "Comissões %", "txtComissoesFrete", 215, 195);
            this.txtFinanceiroFrete = Campo(this.groupBoxCustom1, "Financeiro %", "txtFinanceiroFrete", 215, 220);
            this.txtCustoFixoFrete = Campo(this.groupBoxCustom1, "Custo fixo %", "txtCustoFixoFrete", 215, 245);
            this.txtLucroFrete = Campo(this.groupBoxCustom1, "Lucro %", "txtLucroFrete", 215, 270);
            this.txtISSFrete = Campo(this.groupBoxCustom1, "ISS %", "txtISSFrete", 215, 295);
            this.txtIPIFrete = Campo(this.groupBoxCustom1, "IPI %", "txtIPIFrete", 215, 320);
            this.txtCustoFrete = Campo(this.groupBoxCustom1, "Custo do frete", "txtCustoFrete", 215, 350);
            this.txtIndiceFrete = Campo(this.groupBoxCustom1, "Índice", "txtIndiceFrete", 215, 375);
            this.txtPrecoFinal = Campo(this.groupBoxCustom1, "Preço final", "txtPrecoFinal", 10, 420);
            this.txtIndice.ReadOnly = this.txtIndiceFrete.ReadOnly = this.txtCustoProduto.ReadOnly = this.txtPrecoFinal.ReadOnly = true;
            this.btnCalcular = new Button { Name = "btnCalcular", Location = new Point(215, 418), Size = new Size(100, 24), Text = "Calcular" };
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            this.groupBoxCustom1.Controls.Add(this.btnCalcular);
            // 
            // groupBoxCustom2: preço pelo markup (modelos 1 e 2)
            // 
            this.groupBoxCustom2 = new GroupBoxCustom { Name = "groupBoxCustom2", GroupTitle = "Preço pelo markup", Location = new Point(440, 10), Size = new Size(420, 500) };
            this.rbModelo1 = new RadioButton { Name = "rbModelo1", AutoSize = true, Checked = true, Location = new Point(10, 22), Text = "Modelo 1 (percentuais sobre o preço)" };
            this.rbModelo2 = new RadioButton { Name = "rbModelo2", AutoSize = true, Location = new Point(10, 42), Text = "Modelo 2 (valores + markup)" };
            this.groupBoxCustom2.Controls.Add(this.rbModelo1);
            this.groupBoxCustom2.Controls.Add(this.rbModelo2);
            this.txtCustoOriginal2 = Campo(this.groupBoxCustom2, "Custo", "txtCustoOriginal2", 10, 65);
            this.txtPercSN = Campo(this.groupBoxCustom2, "Simples Nac. %", "txtPercSN", 10, 85);
            this.txtPercComInt = Campo(this.groupBoxCustom2, "Comissão %", "txtPercComInt", 10, 110);
            this.txtPercDA = Campo(this.groupBoxCustom2, "Desp. admin. %", "txtPercDA", 10, 135);
            this.txtPercDespFin = Campo(this.groupBoxCustom2, "Desp. financ. %", "txtPercDespFin", 10, 160);
            this.txtPercFrete = Campo(this.groupBoxCustom2, "Frete %", "txtPercFrete", 10, 185);
            this.txtPercMargem = Campo(this.groupBoxCustom2, "Margem %", "txtPercMargem", 10, 210);
            this.txtIndiceMarkup1 = Campo(this.groupBoxCustom2, "Índice do custo", "txtIndiceMarkup1", 10, 235);
            this.txtIndiceMarkup2 = Campo(this.groupBoxCustom2, "Índice", "txtIndiceMarkup2", 10, 260);
            this.txtVIPIMod2 = Campo(this.groupBoxCustom2, "Valor IPI", "txtVIPIMod2", 215, 85);
            this.txtValSubstMod2 = Campo(this.groupBoxCustom2, "Valor ICMS ST", "txtValSubstMod2", 215, 110);
            this.txtValPisMod2 = Campo(this.groupBoxCustom2, "Valor PIS", "txtValPisMod2", 215, 135);
            this.txtValCofinsMod2 = Campo(this.groupBoxCustom2, "Valor COFINS", "txtValCofinsMod2", 215, 160);
            this.txtValFreteMod2 = Campo(this.groupBoxCustom2, "Valor frete", "txtValFreteMod2", 215, 185);
            this.txtValSeguroMod2 = Campo(this.groupBoxCustom2, "Valor seguro", "txtValSeguroMod2", 215, 210);
            this.txtValOutrasMod2 = Campo(this.groupBoxCustom2, "Outras despesas", "txtValOutrasMod2", 215, 235);
            this.txtMarkupMod2 = Campo(this.groupBoxCustom2, "Markup %", "txtMarkupMod2", 215, 260);
            this.txtPrecoFinal2 = Campo(this.groupBoxCustom2, "Preço final", "txtPrecoFinal2", 10, 420);
            this.txtIndiceMarkup2.ReadOnly = this.txtPrecoFinal2.ReadOnly = true;
            this.btnCalcular2 = new Button { Name = "btnCalcular2", Location = new Point(215, 418), Size = new Size(100, 24), Text = "Calcular" };
            this.btnCalcular2.Click += new System.EventHandler(this.btnCalcular2_Click);
            this.groupBoxCustom2.Controls.Add(this.btnCalcular2);
            this.tabPreco.Controls.Add(this.groupBoxCustom1);
            this.tabPreco.Controls.Add(this.groupBoxCustom2);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRegra);
            this.tabControl1.Controls.Add(this.tabPreco);
            this.tabControl1.Location = new Point(8, 75);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(910, 570);
            // 
            // Ge_79_50
            // 
            this.ClientSize = new Size(926, 655);
            this.Controls.Add(this.tabControl1);
            this.Name = "Ge_79_50";
            this.Text = "Ge_79_50";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
