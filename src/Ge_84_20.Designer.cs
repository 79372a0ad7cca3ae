namespace nota
{
    partial class Ge_84_20
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.crv = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.empresa_senhasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.diversosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.empresa_senhasTableAdapter = new dataset.dts3TableAdapters.empresa_senhasTableAdapter();
            this.diversosTableAdapter = new dataset.dts2TableAdapters.diversosTableAdapter();
            this.dts2 = new dataset.dts2();
            this.dts3 = new dataset.dts3();
            ((System.ComponentModel.ISupportInitialize)(this.empresa_senhasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diversosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).BeginInit();
            this.SuspendLayout();
            // 
            // crv
            // 
            this.crv.ActiveViewIndex = -1;
            this.crv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crv.DisplayGroupTree = false;
            this.crv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crv.Location = new System.Drawing.Point(0, 0);
            this.crv.Name = "crv";
            this.crv.SelectionFormula = "";
            this.crv.Size = new System.Drawing.Size(1000, 708);
            this.crv.TabIndex = 0;
            this.crv.ViewTimeSelectionFormula = "";
            // 
            // empresa_senhasBindingSource
            // 
            this.empresa_senhasBindingSource.DataMember = "empresa_senhas";
            this.empresa_senhasBindingSource.DataSource = this.dts3;
            // 
            // diversosBindingSource
            // 
            this.diversosBindingSource.DataMember = "diversos";
            this.diversosBindingSource.DataSource = this.dts2;
            // 
            // empresa_senhasTableAdapter
            // 
            this.empresa_senhasTableAdapter.ClearBeforeFill = true;
            this.empresa_senhasTableAdapter.Transaction = null;
            // 
            // diversosTableAdapter
            // 
            this.diversosTableAdapter.ClearBeforeFill = true;
            this.diversosTableAdapter.Transaction = null;
            // 
            // dts2
            // 
            this.dts2.DataSetName = "dts2";
            this.dts2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dts3
            // 
            this.dts3.DataSetName = "dts3";
            this.dts3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Ge_84_20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 708);
            this.Controls.Add(this.crv);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_84_20";
            this.Load += new System.EventHandler(this.Ge_84_20_Load);
            ((System.ComponentModel.ISupportInitialize)(this.empresa_senhasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diversosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crv;
        private System.Windows.Forms.BindingSource empresa_senhasBindingSource;
        private System.Windows.Forms.BindingSource diversosBindingSource;
        private dataset.dts3TableAdapters.empresa_senhasTableAdapter empresa_senhasTableAdapter;
        private dataset.dts2TableAdapters.diversosTableAdapter diversosTableAdapter;
        private dataset.dts2 dts2;
        private dataset.dts3 dts3;
    }
}
