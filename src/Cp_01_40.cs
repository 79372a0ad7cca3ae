/*
 * Edits one row of IBS/CBS tax fields in a dialog that loads from a DataTable and writes back to
 * tables held by the Cp_01_00.cp_01_00 instance. The constructor copies the first row of the table
 * it is given into the text and combo boxes, then runs the classification handler so panels and
 * computed values match the loaded classification. Choosing a classification looks its
 * six-character code up in dtDadosIBSCBS, sets reduction percentages, enables or disables panels
 * from that row's flags, and recomputes effective rates and tax values from the base and nominal
 * rates. Saving replaces the parent's dtIBSCBS contents with one row built from the controls,
 * updates the parent's IBS and CBS totals, runs the parent's validation and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    public partial class Cp_01_40 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Its click handler is the only place the edited values are written back to the parent
        /// form.
        /// </summary>
        public Meus_Controles.BotaoGrad2 btnSalvar;
        /// <summary>
        /// Enabled only while the CST text starts with "510"; the CBS deferral panel is never
        /// switched by the shown handlers.
        /// </summary>
        private Meus_Controles.painel_com_bordas pnDiferimentoIBS;
        public Meus_Controles.TextBox_Monetario txtpDifUF;
        public Meus_Controles.TextBox_Monetario txtvDifUF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        public Meus_Controles.TextBox_Monetario txtpIBSUF;
        private System.Windows.Forms.Label label12;
        private Meus_Controles.painel_com_bordas painel_com_bordas1;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.ComboBox cbCSTIBSCBS;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.ComboBox cbcClassTrib;
        public Meus_Controles.TextBox_Monetario txtBCIBSCBS;
        private System.Windows.Forms.Label label32;
        private Meus_Controles.painel_com_bordas painel_com_bordas9;
        private System.Windows.Forms.Label label38;
        public Meus_Controles.TextBox_Monetario txtvDevTribUF;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Enabled together with the municipal and CBS reduction panels whenever the
        /// classification's pred_ibs is nonzero.
        /// </summary>
        private Meus_Controles.painel_com_bordas pnRedAliqUF;
        public Meus_Controles.TextBox_Monetario txtvIBSUF;
        private System.Windows.Forms.Label label36;
        public Meus_Controles.TextBox_Monetario txtpRedAliqIBSUF;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetUF;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ToolTip toolTip1;
        private Meus_Controles.painel_com_bordas painel_com_bordas11;
        private Meus_Controles.painel_com_bordas pnRedAliqMunIBS;
        public Meus_Controles.TextBox_Monetario txtvIBSMun;
        private System.Windows.Forms.Label label45;
        public Meus_Controles.TextBox_Monetario txtpRedAliqMun;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetMun;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        public Meus_Controles.TextBox_Monetario txtvDevTribMun;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        public Meus_Controles.TextBox_Monetario txtpIBSMun;
        private System.Windows.Forms.Label label52;
        private Meus_Controles.painel_com_bordas painel_com_bordas13;
        public Meus_Controles.TextBox_Monetario txtpDifMun;
        public Meus_Controles.TextBox_Monetario txtvDifMun;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private Meus_Controles.painel_com_bordas painel_com_bordas2;
        private Meus_Controles.painel_com_bordas pnRedAliqCBS;
        public Meus_Controles.TextBox_Monetario txtvCBS;
        private System.Windows.Forms.Label label1;
        public Meus_Controles.TextBox_Monetario txtpRedAliqCBS;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetCBS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public Meus_Controles.TextBox_Monetario txtvDevTribCBS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public Meus_Controles.TextBox_Monetario txtpCBS;
        private System.Windows.Forms.Label label7;
        private Meus_Controles.painel_com_bordas pnDiferimentoCBS;
        public Meus_Controles.TextBox_Monetario txtpDifCBS;
        public Meus_Controles.TextBox_Monetario txtvDifCBS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Disabled when the classification's ind_trib_regular flag is -1 and enabled for any other
        /// value.
        /// </summary>
        private Meus_Controles.painel_com_bordas pnTribRegular;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox cbgTribRegular;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox cbcClassTribReg;
        private Meus_Controles.painel_com_bordas pnTribRegUF;
        private System.Windows.Forms.Label label19;
        private Meus_Controles.painel_com_bordas pnTribRegCBS;
        public Meus_Controles.TextBox_Monetario txtvTribRegIBSCBS;
        private System.Windows.Forms.Label label25;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetRegCBS;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private Meus_Controles.painel_com_bordas pnTribRegMun;
        public Meus_Controles.TextBox_Monetario txtvTribRegIBSMun;
        private System.Windows.Forms.Label label21;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetRegIBSMun;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        public Meus_Controles.TextBox_Monetario txtvTribRegIBSUF;
        private System.Windows.Forms.Label label14;
        public Meus_Controles.TextBox_Monetario txtpAliqEfetRegIBSUF;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Switched together with pnCredPresunCBS by the classification's ind_credito_presumido
        /// flag.
        /// </summary>
        private Meus_Controles.painel_com_bordas pnCredPresumIbs;
        public System.Windows.Forms.ComboBox cbcCredPres;
        public Meus_Controles.TextBox_Monetario txtvCredPresCondSus;
        private System.Windows.Forms.Label label30;
        public Meus_Controles.TextBox_Monetario txtvCredPres;
        private System.Windows.Forms.Label label29;
        public Meus_Controles.TextBox_Monetario txtpCredPres;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private Meus_Controles.painel_com_bordas pnCredPresunCBS;
        public System.Windows.Forms.ComboBox cbcCredPresCBS;
        public Meus_Controles.TextBox_Monetario txtvCredPresCondSusCBS;
        private System.Windows.Forms.Label label42;
        public Meus_Controles.TextBox_Monetario txtvCredPresCBS;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Bound to the pCredPresCBS column in both directions, despite its name.
        /// </summary>
        public Meus_Controles.TextBox_Monetario txtcCredPresCBS;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private Meus_Controles.painel_com_bordas pnCompraGov;
        public Meus_Controles.TextBox_Monetario txtValTribIBSUf;
        private System.Windows.Forms.Label label58;
        public Meus_Controles.TextBox_Monetario txtAliqIBSUf;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        public Meus_Controles.TextBox_Monetario txtValTribCBS;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// Bound to the pAliqCBS column; txtIBSMun likewise holds pAliqIBSMun.
        /// </summary>
        public Meus_Controles.TextBox_Monetario txtAliqIBSdoCBS;
        private System.Windows.Forms.Label label63;
        public Meus_Controles.TextBox_Monetario txtValTribIBSMun;
        private System.Windows.Forms.Label label57;
        public Meus_Controles.TextBox_Monetario txtIBSMun;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Enabled only when the classification's ind_gestornocred flag is exactly 1.
        /// </summary>
        private Meus_Controles.painel_com_bordas pnEstornoCred;
        public Meus_Controles.TextBox_Monetario txtValCBSEstCred;
        private System.Windows.Forms.Label label66;
        public Meus_Controles.TextBox_Monetario txtValIBSEstCred;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only row 0 is read. An empty table leaves every control as initialized and skips the
        /// classification handler, so no panel is switched here. Some control names differ from
        /// their columns (vTribRegICBS goes to txtvTribRegIBSCBS, pCredPresCBS to txtcCredPresCBS);
        /// btnSalvar_Click writes the same columns, so a mapping changed here must be changed there
        /// too.
        /// </summary>
        public Cp_01_40(System.Data.DataTable dtIBSCBS)
        {
            InitializeComponent();
            if (dtIBSCBS.Rows.Count > 0) {
                // Each cell goes through ToString, so a DBNull cell becomes an empty string in the
                // control.
                cbCSTIBSCBS.Text = dtIBSCBS.Rows[0]["CST"].ToString();
                cbcClassTrib.Text = dtIBSCBS.Rows[0]["cClassTrib"].ToString();
                txtBCIBSCBS.Text = dtIBSCBS.Rows[0]["vBC_gIBSCBS"].ToString();
                txtpIBSUF.Text = dtIBSCBS.Rows[0]["pIBSUF"].ToString();
                txtpDifUF.Text = dtIBSCBS.Rows[0]["pDiff_gIBSUF"].ToString();
                txtvDifUF.Text = dtIBSCBS.Rows[0]["vDiff_gIBSUF"].ToString();
                txtvDevTribUF.Text = dtIBSCBS.Rows[0]["vDevTrib"].ToString();
                txtpRedAliqIBSUF.Text = dtIBSCBS.Rows[0]["pRedAliq"].ToString();
                txtpAliqEfetUF.Text = dtIBSCBS.Rows[0]["pAliqEfet"].ToString();
                txtvIBSUF.Text = dtIBSCBS.Rows[0]["vIBSUF"].ToString();
                txtpIBSMun.Text = dtIBSCBS.Rows[0]["pIBSMun"].ToString();
                txtpDifMun.Text = dtIBSCBS.Rows[0]["pDif_gIBSMun"].ToString();
                txtvDifMun.Text = dtIBSCBS.Rows[0]["vDif_gIBSMun"].ToString();
                txtvDevTribMun.Text = dtIBSCBS.Rows[0]["vDevTribMun"].ToString();
                txtpRedAliqMun.Text = dtIBSCBS.Rows[0]["pRedAliqMun"].ToString();
                txtpAliqEfetMun.Text = dtIBSCBS.Rows[0]["pAliqEfetMun"].ToString();
                txtvIBSMun.Text = dtIBSCBS.Rows[0]["vIBSMun"].ToString();
                txtpCBS.Text = dtIBSCBS.Rows[0]["pCBS"].ToString();
                txtpDifCBS.Text = dtIBSCBS.Rows[0]["pDifCBS"].ToString();
                txtvDifCBS.Text = dtIBSCBS.Rows[0]["vDifCBS"].ToString();
                txtvDevTribCBS.Text = dtIBSCBS.Rows[0]["vDevTribCBS"].ToString();
                txtpRedAliqCBS.Text = dtIBSCBS.Rows[0]["pRedAliqCBS"].ToString();
                txtpAliqEfetCBS.Text = dtIBSCBS.Rows[0]["pAliqEfetCBS"].ToString();
                txtvCBS.Text = dtIBSCBS.Rows[0]["vCBS"].ToString();
                cbgTribRegular.Text = dtIBSCBS.Rows[0]["CSTReg"].ToString();
                cbcClassTribReg.Text = dtIBSCBS.Rows[0]["cClassTribReg"].ToString();
                txtpAliqEfetRegIBSUF.Text = dtIBSCBS.Rows[0]["pAliqEfetRegIBSUF"].ToString();
                txtvTribRegIBSUF.Text = dtIBSCBS.Rows[0]["vTribRegIBSUF"].ToString();
                txtpAliqEfetRegIBSMun.Text = dtIBSCBS.Rows[0]["pAliqEfetRegIBSMun"].ToString();
                txtvTribRegIBSMun.Text = dtIBSCBS.Rows[0]["vTribRegIBSMun"].ToString();
                txtpAliqEfetRegCBS.Text = dtIBSCBS.Rows[0]["pAliqEfetRegCBS"].ToString();
                txtvTribRegIBSCBS.Text = dtIBSCBS.Rows[0]["vTribRegICBS"].ToString();
                cbcCredPres.Text = dtIBSCBS.Rows[0]["cCredPres"].ToString();
                txtpCredPres.Text = dtIBSCBS.Rows[0]["pCredPres"].ToString();
                txtvCredPres.Text = dtIBSCBS.Rows[0]["vCredPres"].ToString();
                txtvCredPresCondSus.Text = dtIBSCBS.Rows[0]["vCredPresCondSus"].ToString();
                cbcCredPresCBS.Text = dtIBSCBS.Rows[0]["cCredPresCBS"].ToString();
                txtcCredPresCBS.Text = dtIBSCBS.Rows[0]["pCredPresCBS"].ToString();
                txtvCredPresCBS.Text = dtIBSCBS.Rows[0]["vCredPresCBS"].ToString();
                txtvCredPresCondSusCBS.Text = dtIBSCBS.Rows[0]["vCredPresCondSusCBS"].ToString();
                txtAliqIBSUf.Text = dtIBSCBS.Rows[0]["pAliqIBSUF"].ToString();
                txtValTribIBSUf.Text = dtIBSCBS.Rows[0]["vTribIBSUF"].ToString();
                txtIBSMun.Text = dtIBSCBS.Rows[0]["pAliqIBSMun"].ToString();
                txtValTribIBSMun.Text = dtIBSCBS.Rows[0]["vTribIBSMun"].ToString();
                txtAliqIBSdoCBS.Text = dtIBSCBS.Rows[0]["pAliqCBS"].ToString();
                txtValTribCBS.Text = dtIBSCBS.Rows[0]["vTribCBS"].ToString();
                txtValIBSEstCred.Text = dtIBSCBS.Rows[0]["vIBSEstCred"].ToString();
                txtValCBSEstCred.Text = dtIBSCBS.Rows[0]["vCBSEstCred"].ToString();

                // Has to come after every field is filled, because the handler reads the base, UF,
                // municipal and CBS rates from the text boxes. It also overwrites the loaded
                // reduction percentages, effective rates and tax values with ones recomputed from
                // the classification table, so the stored values of those columns are not what the
                // user sees.
                cbcClassTrib_SelectedIndexChanged(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Saves into the parent form's dtIBSCBS, not into the table handed to the constructor,
        /// then pushes totals to the parent and closes.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            System.Data.DataRow dr = null;

            // Clearing first keeps the parent's table at exactly one row, replacing whatever was
            // saved before.
            Cp_01_00.cp_01_00.dtIBSCBS.Rows.Clear();
            dr = Cp_01_00.cp_01_00.dtIBSCBS.NewRow();

            // Every column is assigned the control's raw text; any conversion to a column's type
            // is left to the DataRow assignment.
            dr["CST"] = cbCSTIBSCBS.Text;
            dr["cClassTrib"] = cbcClassTrib.Text;
            dr["vBC_gIBSCBS"] = txtBCIBSCBS.Text;
            dr["pIBSUF"] = txtpIBSUF.Text;
            dr["pDiff_gIBSUF"] = txtpDifUF.Text;
            dr["vDiff_gIBSUF"] = txtvDifUF.Text;
            dr["vDevTrib"] = txtvDevTribUF.Text;
            dr["pRedAliq"] = txtpRedAliqIBSUF.Text;
            dr["pAliqEfet"] = txtpAliqEfetUF.Text;
            dr["vIBSUF"] = txtvIBSUF.Text;
            dr["pIBSMun"] = txtpIBSMun.Text;
            dr["pDif_gIBSMun"] = txtpDifMun.Text;
            dr["vDif_gIBSMun"] = txtvDifMun.Text;
            dr["vDevTribMun"] = txtvDevTribMun.Text;
            dr["pRedAliqMun"] = txtpRedAliqMun.Text;
            dr["pAliqEfetMun"] = txtpAliqEfetMun.Text;
            dr["vIBSMun"] = txtvIBSMun.Text;
            dr["pCBS"] = txtpCBS.Text;
            dr["pDifCBS"] = txtpDifCBS.Text;
            dr["vDifCBS"] = txtvDifCBS.Text;
            dr["vDevTribCBS"] = txtvDevTribCBS.Text;
            dr["pRedAliqCBS"] = txtpRedAliqCBS.Text;
            dr["pAliqEfetCBS"] = txtpAliqEfetCBS.Text;
            dr["vCBS"] = txtvCBS.Text;

            dr["CSTReg"] = cbgTribRegular.Text;
            dr["cClassTribReg"] = cbcClassTribReg.Text;
            dr["pAliqEfetRegIBSUF"] = txtpAliqEfetRegIBSUF.Text;
            dr["vTribRegIBSUF"] = txtvTribRegIBSUF.Text;
            dr["pAliqEfetRegIBSMun"] = txtpAliqEfetRegIBSMun.Text;
            dr["vTribRegIBSMun"] = txtvTribRegIBSMun.Text;
            dr["pAliqEfetRegCBS"] = txtpAliqEfetRegCBS.Text;
            dr["vTribRegICBS"] = txtvTribRegIBSCBS.Text;
            dr["cCredPres"] = cbcCredPres.Text;
            dr["pCredPres"] = txtpCredPres.Text;
            dr["vCredPres"] = txtvCredPres.Text;
            dr["vCredPresCondSus"] = txtvCredPresCondSus.Text;
            dr["cCredPresCBS"] = cbcCredPresCBS.Text;
            dr["pCredPresCBS"] = txtcCredPresCBS.Text;
            dr["vCredPresCBS"] = txtvCredPresCBS.Text;
            dr["vCredPresCondSusCBS"] = txtvCredPresCondSusCBS.Text;
            dr["pAliqIBSUF"] = txtAliqIBSUf.Text;
            dr["vTribIBSUF"] = txtValTribIBSUf.Text;
            dr["pAliqIBSMun"] = txtIBSMun.Text;
            dr["vTribIBSMun"] = txtValTribIBSMun.Text;
            dr["pAliqCBS"] = txtAliqIBSdoCBS.Text;
            dr["vTribCBS"] = txtValTribCBS.Text;
            dr["vIBSEstCred"] = txtValIBSEstCred.Text;
            dr["vCBSEstCred"] = txtValCBSEstCred.Text;

            // The row is added before any text is parsed as a number, so a parse failure below
            // leaves the new row in the table while the totals, validation and Close are skipped.
            Cp_01_00.cp_01_00.dtIBSCBS.Rows.Add(dr);

            Cp_01_00.cp_01_00.txtTotalIBS.Text = (Convert.ToDouble(txtvIBSMun.Text) + Convert.ToDouble(txtvIBSUF.Text)).ToString("n2");
            Cp_01_00.cp_01_00.txtTotalCBS.Text = Convert.ToDouble(txtvCBS.Text).ToString("n2");

            // Runs the parent's validation handler directly with a fresh CancelEventArgs, after
            // the totals are set so it sees the new values; a Cancel it may set is not read here.
            Cp_01_00.cp_01_00.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

            Close();
        }

        /// <summary>
        /// Also called by the constructor with a dummy sender and EventArgs; neither argument is
        /// read, so it behaves the same either way.
        /// </summary>
        private void cbcClassTrib_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first six characters of the classification text are used as the lookup code. A
            // shorter or empty text (a saved value that is not in the list) is looked up whole and
            // matches no code, so nothing is changed. The text goes straight into the filter
            // string, so a quote in it changes the expression.
            System.Data.DataRow[] dr = Cp_01_00.cp_01_00.dtDadosIBSCBS.Select("codigo = '" + cbcClassTrib.Text.Substring(0, Math.Min(6, cbcClassTrib.Text.Length)) + "'");
            // Only the first matching row is used. With no match the panels keep their current
            // state and the reduction boxes keep their text.
            if (dr.Length > 0)
            {
                txtpRedAliqIBSUF.Text = dr[0]["pred_ibs"].ToString();
                txtpRedAliqCBS.Text = dr[0]["pred_cbs"].ToString();
                // A flag of -1 disables both presumed-credit panels; any other value, zero
                // included, enables them.
                if (Convert.ToInt32(dr[0]["ind_credito_presumido"]) == -1) {
                    pnCredPresumIbs.Enabled = false;
                    pnCredPresunCBS.Enabled = false;
                } else {
                    pnCredPresumIbs.Enabled = true;
                    pnCredPresunCBS.Enabled = true;
                }

                if (Convert.ToInt32(dr[0]["ind_trib_regular"]) == -1) {
                    pnTribRegular.Enabled = false;
                } else {
                    pnTribRegular.Enabled = true;
                }

                // All three reduction panels follow pred_ibs alone, so the CBS panel is disabled
                // when pred_ibs is 0 even if pred_cbs is not.
                if (Convert.ToDouble(dr[0]["pred_ibs"]) == 0) {
                    pnRedAliqUF.Enabled = false;
                    pnRedAliqCBS.Enabled = false;
                    pnRedAliqMunIBS.Enabled = false;
                } else {
                    pnRedAliqUF.Enabled = true;
                    pnRedAliqCBS.Enabled = true;
                    pnRedAliqMunIBS.Enabled = true;
                }

                // Unlike the flags above, which disable on -1, this one enables its panel only on
                // exactly 1.
                if (Convert.ToInt32(dr[0]["ind_gestornocred"]) == 1) {
                    pnEstornoCred.Enabled = true;
                } else {
                    pnEstornoCred.Enabled = false;
                }
            }

            // Recalculation runs only when the parent invoice holds the classification table the
            // code is looked up in, whether or not an IBS/CBS row was saved for the item.
            if (Cp_01_00.cp_01_00.dtDadosIBSCBS.Rows.Count > 0) {
                // The same lookup as above, repeated so the recalculation runs even when the guard
                // around the flag block was the only thing checked.
                System.Data.DataRow[] dr2 = Cp_01_00.cp_01_00.dtDadosIBSCBS.Select("codigo = '" + cbcClassTrib.Text.Substring(0, Math.Min(6, cbcClassTrib.Text.Length)) + "'");
                if (dr2.Length > 0) {
                    Double total = Convert.ToDouble(txtBCIBSCBS.Text);
                    Double aliq = Convert.ToDouble(txtpIBSUF.Text);
                    Double red = Convert.ToDouble(dr2[0]["pred_ibs"]);
                    // Effective rate is the nominal rate less its reduction percentage, rounded to
                    // two decimals. For example pIBSUF 0.10 with pred_ibs 40 gives 0.10 - 0.04 =
                    // 0.06.
                    Double aliqUF = Math.Round(aliq - (aliq * (red / 100)), 2);

                    aliq = Convert.ToDouble(txtpIBSMun.Text);
                    red = Convert.ToDouble(dr2[0]["pred_ibs"]);
                    // The municipal rate uses the same pred_ibs reduction as the UF rate; only CBS
                    // uses pred_cbs.
                    Double aliqMun = Math.Round(aliq - (aliq * (red / 100)), 2);

                    aliq = Convert.ToDouble(txtpCBS.Text);
                    red = Convert.ToDouble(dr2[0]["pred_cbs"]);
                    Double aliqCBS = Math.Round(aliq - (aliq * (red / 100)), 2);

                    // The value is taken from the already rounded rate. With base 1000, pIBSUF 0.1
                    // and pred_ibs 33, the rate 0.067 rounds to 0.07 and the UF value is 1000 ×
                    // 0.0007 = 0.70 rather than 0.67. These boxes feed the totals that
                    // btnSalvar_Click sends to the parent.
                    txtvIBSUF.Text = Math.Round(total * (aliqUF / 100), 2).ToString("n2");
                    txtvIBSMun.Text = Math.Round(total * (aliqMun / 100), 2).ToString("n2");
                    txtvCBS.Text = Math.Round(total * (aliqCBS / 100), 2).ToString("n2");

                    // The rounded effective rates are shown as two-decimal text, replacing any
                    // loaded pAliqEfet values.
                    txtpAliqEfetUF.Text = aliqUF.ToString("n2");
                    txtpAliqEfetMun.Text = aliqMun.ToString("n2");
                    txtpAliqEfetCBS.Text = aliqCBS.ToString("n2");
                }
            }
        }

        /// <summary>
        /// Deferral for IBS is offered only for CST codes starting with "510"; every other code
        /// disables the panel but leaves its text in place, and it is still saved.
        /// </summary>
        private void cbCSTIBSCBS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes the CST text has at least three characters; Substring throws
            // ArgumentOutOfRangeException on a shorter text.
            switch (cbCSTIBSCBS.Text.Substring(0, 3)) {
                case "510":
                    pnDiferimentoIBS.Enabled = true;
                    break;
                default:
                    pnDiferimentoIBS.Enabled = false;
                    break;
            }
        }

        private void painel_com_bordas9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label61_Click(object sender, EventArgs e)
        {

        }

        private void textBox_Monetario5_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the component container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can still be null, so it is checked before use; when called from a
            // finalizer (disposing false) only the base is run.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
