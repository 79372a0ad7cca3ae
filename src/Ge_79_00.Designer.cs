using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    partial class Ge_79_00
    {
        private System.ComponentModel.IContainer components = null;

        public ComboBox cbVersaoXML;
        public ComboBox comboBox_crt;
        public CheckBox checkBox_importacao;
        public CheckBox ckExportacao;
        public Meus_Controles.Grid3 gridCombustiveis;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbVersaoXML = new ComboBox();
            this.comboBox_crt = new ComboBox();
            this.checkBox_importacao = new CheckBox();
            this.ckExportacao = new CheckBox();
            this.gridCombustiveis = new Meus_Controles.Grid3();
            ((System.ComponentModel.ISupportInitialize)(this.gridCombustiveis)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "NOTA FISCAL ELETRÔNICA";
            // 
            // cbVersaoXML
            // 
            this.cbVersaoXML.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVersaoXML.Items.AddRange(new object[] { "3.10", "4.00" });
            this.cbVersaoXML.Location = new Point(12, 50);
            this.cbVersaoXML.Name = "cbVersaoXML";
            this.cbVersaoXML.Size = new Size(80, 21);
            this.cbVersaoXML.SelectedIndex = 1;
            // 
            // comboBox_crt
            // 
            this.comboBox_crt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_crt.Items.AddRange(new object[] {
            "1 - Simples Nacional",
            "2 - Simples Nacional - excesso de sublimite de receita bruta",
            "3 - Regime Normal",
            "4 - Simples Nacional - Microempreendedor Individual (MEI)"});
            this.comboBox_crt.Location = new Point(100, 50);
            this.comboBox_crt.Name = "comboBox_crt";
            this.comboBox_crt.Size = new Size(300, 21);
            this.comboBox_crt.SelectedIndex = 2;
            // 
            // checkBox_importacao
            // 
            this.checkBox_importacao.AutoSize = true;
            this.checkBox_importacao.Location = new Point(410, 52);
            this.checkBox_importacao.Name = "checkBox_importacao";
            this.checkBox_importacao.Text = "Importação";
            // 
            // ckExportacao
            // 
            this.ckExportacao.AutoSize = true;
            this.ckExportacao.Location = new Point(510, 52);
            this.ckExportacao.Name = "ckExportacao";
            this.ckExportacao.Text = "Exportação";
            // 
            // gridCombustiveis: as colunas que Nt_02_10 preenche na linha atual
            // 
            foreach (string coluna in new string[] { "codigoProdComb", "colCombproduto", "cODIFDataGridViewTextBoxColumn",
                "cProdANPDataGridViewTextBoxColumn", "descANP", "colCombBCCIDE", "colCombValAliqCIDE", "colCombValorCIDE", "pGLP", "pGNn",
                "pGNi", "vPart", "vBCSTRet", "vICMSSTRet", "vBCSTDest", "vICMSSTDest", "pst", "vICMSSubstituto", "qBCMono", "qBCMonoReten",
                "qBCMonoDif", "adRemICMSReten", "motRedAdRem", "vBCFCPSTRet", "pFCPSTRet", "vFCPSTRet", "vICMSMonoReten", "pRedAdRem",
                "qBCMonoRet", "adRemICMS", "vICMSMono", "adRemICMSDif", "vICMSMonoDif", "adRemICMSRet", "vICMSMonoRet", "col_pDif",
                "vICMSMonoOp", "qBCMonoIBSCBS", "adRemIBSMono", "vIBSMono", "adRemCBSMono", "vCBSMono", "qBCMonoRetenIBSCBS",
                "adRemIBSReten", "vIBSMonoReten", "adRemCBSReten", "vCBSMonoReten", "qBCMonoRetIBSCBS", "adRemIBSRet", "vIBSMonoRet",
                "adRemCBSRet", "vCBSMonoRet", "pDifIBS", "vIBSMonoDif", "pDifCBS", "vCBSMonoDif", "vTotIBSMono", "vTotCBSMono" })
                this.gridCombustiveis.Columns.Add(coluna, coluna);
            this.gridCombustiveis.Location = new Point(12, 80);
            this.gridCombustiveis.Name = "gridCombustiveis";
            this.gridCombustiveis.Size = new Size(760, 300);
            // 
            // Ge_79_00
            // 
            this.ClientSize = new Size(784, 392);
            this.Controls.Add(this.cbVersaoXML);
            this.Controls.Add(this.comboBox_crt);
            this.Controls.Add(this.checkBox_importacao);
            this.Controls.Add(this.ckExportacao);
            this.Controls.Add(this.gridCombustiveis);
            this.Name = "Ge_79_00";
            this.Text = "Ge_79_00";
            ((System.ComponentModel.ISupportInitialize)(this.gridCombustiveis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
