/*
 * Shows a grid of item rows handed in as a DataTable and, each time a cell is clicked, turns
 * groups of input panels on or off from that row's cst_csosn code and its class_trib entry. The
 * constructor merges the caller's table into the form's own dtICMSUFDest and binds bs to it. It
 * also hides a set of grid columns and panels when the version combo on the shared
 * Ge_79_00.frmGe_79_00 instance reads "3.10", and copies that form's manual-calculation flag into
 * ckCalcMan. The click handler calls PassaValoresTextBox, reduces the row's code according to the
 * first character of that instance's comboBox_crt text, and maps the code to a HabilitarPaineis
 * flag set. It then enables four panels from the matching dtDadosIBSCBS row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using dataset;
using Meus_Controles;

namespace nota
{
	public partial class Ge_79_60 : Form_pai3
	{
		private DataSet ds;
		/// <summary>
		/// Form-owned table that receives the merged copy of the constructor's argument; bs points
		/// at this table, not at the argument.
		/// </summary>
		private DataTable dtICMSUFDest;
		/// <summary>
		/// Binding source over dtICMSUFDest, so edits made through it land in the merged table.
		/// </summary>
		private BindingSource bs;
		public Grid3 gridItens;
		private Label label13;
		public TextBox_Monetario txtPerComPob;
		private Label label2;
		private ToolTip toolTip1;
		public TextBox_Monetario txtICMSInter;
		private Label label1;
		public TextBox_Monetario txtProvIcms;
		private Label label3;
		public TextBox_Monetario txtAliqInterna;
		private Label label4;
		private Label lblInfAdPro;
		private Label label6;
		private checkbox_padrao ckCalcMan;
		public BotaoGrad2 btnSalvar;
		private painel_com_bordas pnFCP;
		private Label label5;
		public TextBox_Monetario txtpICMSUFDest;
		private Label label9;
		public TextBox_Monetario txtvBCFCPUFDest;
		private Label label8;
		public TextBox_Monetario txtpFCPUFDest;
		private Label label7;
		private DataGridViewTextBoxColumn colCodigo;
		private DataGridViewTextBoxColumn colDescricao;
		private painel_com_bordas pnFCP_ICMS;
		public TextBox_Monetario txtvFCPICMS_Valor;
		private Label label10;
		public TextBox_Monetario txtvBCFCPICMS;
		private Label label11;
		public TextBox_Monetario txtvFCPICMSPerc;
		private Label label12;
		private Label label14;
		private painel_com_bordas pnFCP_ICMS_ST;
		public TextBox_Monetario txtFCPValorICMS_ST;
		private Label label15;
		public TextBox_Monetario txtFCPBCICMS_ST;
		private Label label16;
		public TextBox_Monetario txtFCPPerICMS_ST;
		private Label label17;
		private Label label18;
		private painel_com_bordas pnFCP_RetAnt;
		public TextBox_Monetario txtFCPValorRet;
		private Label label19;
		public TextBox_Monetario txtFCPBCRetido;
		private Label label20;
		public TextBox_Monetario txtFCPPerRetido;
		private Label label21;
		private Label label22;
		private painel_com_bordas pnAliS_CF;
		public TextBox_Monetario txtpSt;
		private Label label24;
		private Label label26;
		public TextBox_Monetario txtvICMSUFRemet;
		public TextBox_Monetario txtvICMSUFDest;
		public TextBox_Monetario txtvFCPUFDest;
		public TextBox_Monetario txtvBCUFDest;
		public TextBox_Monetario txtpICMSInterPart;
		public TextBox_Monetario txtpICMSInter;
		private Label label30;
		private Label label29;
		private Label label28;
		private Label label27;
		private Label label25;
		private Label label23;
		private painel_com_bordas pnICMSV;
		public TextBox_Monetario txtICMSVenda;
		private Label label33;
		private Label label34;
		public bool PassandoValores = true;
		private DataGridViewTextBoxColumn vBCUFDest;
		private DataGridViewTextBoxColumn vBCFCPUFDest;
		private DataGridViewTextBoxColumn pFCPUFDest;
		private DataGridViewTextBoxColumn pICMSUFDest;
		private DataGridViewTextBoxColumn pICMSInter;
		private DataGridViewTextBoxColumn pICMSInterPart;
		private DataGridViewTextBoxColumn vFCPUFDest;
		private DataGridViewTextBoxColumn vICMSUFDest;
		private DataGridViewTextBoxColumn vICMSUFRemet;
		private DataGridViewTextBoxColumn vBCFCP;
		private DataGridViewTextBoxColumn pFCP;
		private DataGridViewTextBoxColumn vFCP;
		private DataGridViewTextBoxColumn vBCFCPST;
		private DataGridViewTextBoxColumn pFCPST;
		private DataGridViewTextBoxColumn vFCPST;
		private DataGridViewTextBoxColumn vBCFCPSTRet;
		private DataGridViewTextBoxColumn pFCPSTRet;
		private DataGridViewTextBoxColumn vFCPSTRet;
		private painel_com_bordas pnEfetivo;
		private Label label37;
		public TextBox_Monetario txtpICMSEfet;
		private Label label31;
		public TextBox_Monetario txtpRedBCEfet;
		private Label label32;
		public TextBox_Monetario txtvBCEfet;
		private Label label35;
		private Label label36;
		public TextBox_Monetario txtvICMSEfet;
		public TextBox_Monetario txtValICMSSub;
		private DataGridViewTextBoxColumn icms_venda;
		private DataGridViewTextBoxColumn pst;
		private DataGridViewTextBoxColumn infAdProd;
		private DataGridViewTextBoxColumn pRedBCEfet;
		private DataGridViewTextBoxColumn vBCEfet;
		private DataGridViewTextBoxColumn pICMSEfet;
		private DataGridViewTextBoxColumn vICMSEfet;
		private DataGridViewTextBoxColumn vBCSTRet;
		private DataGridViewTextBoxColumn vICMSSubstituto;
		private DataGridViewTextBoxColumn cst_csosn;
		private Label label38;
		public TextBox_Monetario txtBCSTRetido;
		private Label label39;
		public TextBox_Monetario txtvICMSSTRet;
		private Label label40;
		private painel_com_bordas pnFCPDif;
		public TextBox_Monetario txtvFCPEfet;
		public TextBox_Monetario txtpFCPDif;
		public TextBox_Monetario txtvFCPDif;
		private Label label41;
		private Label label42;
		private Label label43;
		private Label label44;
		private painel_com_bordas pnICMSSTDeson;
		public TextBox_Monetario txtvICMSSTDeson;
		private Label label46;
		private Label label48;
		private Label label45;
		public ComboBox cbmotDesICMSST;
		private DataGridViewTextBoxColumn vICMSSTRet;
		private DataGridViewTextBoxColumn vICMSSTDeson;
		private DataGridViewTextBoxColumn motDesICMSST;
		private DataGridViewTextBoxColumn pFCPDif;
		private DataGridViewTextBoxColumn vFCPDif;
		private DataGridViewTextBoxColumn vFCPEfet;
		private painel_com_bordas pnICMSDeson;
		public TextBox_Monetario txtValorICMSDesonerado;
		public ComboBox cbMotivoICMSDes;
		private Label label47;
		private Label label49;
		private Label label50;
		public TextBox_Monetario txtICMSDeson;
		private Label label51;
		private TabControl tabControl1;
		private TabPage tabFCPUFDEst;
		private TabPage tabFCP;
		private TabPage tabSTRet;
		private TabPage tabICMSEfetivo;
		private TabPage tabICMSDesonrado;
		private DataGridViewTextBoxColumn vICMSDeson;
		private DataGridViewTextBoxColumn motDesICMS;
		private DataGridViewTextBoxColumn total;
		private TabPage tabCreditoPresumido;
		private painel_com_bordas pnCredPres;
		private painel_com_bordas pnIndicaICMSDeson;
		public TextBox_Monetario txtvCredPresumido;
		public TextBox_Monetario txtpCredPresumido;
		private Label label52;
		private Label label54;
		private Label label55;
		private Label label56;
		private DataGridViewTextBoxColumn cCredPresumido;
		private DataGridViewTextBoxColumn pCredPresumido;
		private DataGridViewTextBoxColumn vCredPresumido;
		private DataGridViewTextBoxColumn indDeduzDeson;
		private Label lblcCredPresumido;
		public ComboBox cbindDeduzDeson;
		private Label label58;
		public TextBox_global lblInfo;
		private painel_com_bordas pnCredPresIBS;
		private Label label57;
		public TextBox_Monetario txtvCredPresIBS;
		public TextBox_Monetario txtpCredPresIBS;
		private Label label59;
		private Label label60;
		private Label label61;
		private painel_com_bordas pnCredPresCBS;
		public TextBox_Monetario txtvCredPresCBS;
		public TextBox_Monetario txtpCredPresCBS;
		private Label label64;
		private Label label65;
		private Label label66;
		public TextBox_Monetario txtvCredPresIBSZFM;
		public TextBox_Monetario txtpCredPresZFM;
		public ComboBox cbCredPresIBS;
		private Label label53;
		private Label label62;
		private Label label67;
		private Label label68;
		private DataGridViewTextBoxColumn cCredPresumidoIBS;
		private DataGridViewTextBoxColumn pCredPresumidoIBS;
		private DataGridViewTextBoxColumn vCredPresumidoIBS;
		private DataGridViewTextBoxColumn cCredPresumidoCBS;
		private DataGridViewTextBoxColumn pCredPresumidoCBS;
		private DataGridViewTextBoxColumn vCredPresumidoCBS;
		private DataGridViewTextBoxColumn vIBSTransfCred;
		private DataGridViewTextBoxColumn vCBSTransfCred;
		private painel_com_bordas pnCredPresZFM;
		public ComboBox cbtpCredPresIBSZFM;
		private DataGridViewTextBoxColumn tpCredPresIBSZFM;
		private DataGridViewTextBoxColumn pCredPresZFM;
		private DataGridViewTextBoxColumn vCredPresIBSZFM;
		private TabPage tabOutros;
		private painel_com_bordas pnTransfCred;
		public TextBox_Monetario txtValorIBSTransfCred;
		private Label label71;
		public TextBox_Monetario txtValorCBSTransfCred;
		private Label label72;
		private Label label73;
		private painel_com_bordas pnDevTrib;
		private DataGridViewTextBoxColumn vDevTribIBSUF;
		private DataGridViewTextBoxColumn vDevTribIBSMunic;
		private DataGridViewTextBoxColumn vDevTribCBS;
		private DataGridViewTextBoxColumn cst_ibs;
		private DataGridViewTextBoxColumn class_trib;
		public TextBox_Monetario txtDevTribCBS;
		private Label label75;
		public TextBox_Monetario txtDevTribIBSUF;
		private Label label69;
		public TextBox_Monetario txtDevTribIBSMunic;
		private Label label70;
		private Label label74;
		private DataGridViewTextBoxColumn vCredPresCondSusIBS;
		public TextBox_Monetario txtvCredPresCondSusCBS;
		private Label label76;
		private DataGridViewTextBoxColumn vBCCredPres;
		public TextBox_Monetario txtvCredPresCondSusIBS;
		private Label label77;
		private painel_com_bordas pnTribReg;
		private DataGridViewTextBoxColumn vCredPresCondSusCBS;
		private DataGridViewTextBoxColumn pAliqEfetRegIBSUF;
		private DataGridViewTextBoxColumn vTribRegIBSUF;
		private DataGridViewTextBoxColumn pAliqEfetRegIBSMun;
		private DataGridViewTextBoxColumn vTribRegIBSMun;
		private DataGridViewTextBoxColumn pAliqEfetRegCBS;
		private DataGridViewTextBoxColumn vTribRegCBS;
		public TextBox_Monetario txtvTribRegCBS;
		private Label label83;
		public TextBox_Monetario txtpAliqEfetRegCBS;
		private Label label84;
		public TextBox_Monetario txtvTribRegIBSMun;
		private Label label82;
		public TextBox_Monetario txtpAliqEfetRegIBSMun;
		private Label label78;
		public TextBox_Monetario txtpAliqEfetRegIBSUF;
		private Label label79;
		public TextBox_Monetario txtvTribRegIBSUF;
		private Label label80;
		private Label label81;
		private painel_com_bordas painel_com_bordas1;
		public TextBox_Monetario txtvBCCredPres;
		private Label label63;
		private Label label87;
		private painel_com_bordas painel_com_bordas2;
		public TextBox_Monetario txtIBSApur;
		private Label label85;
		public TextBox_Monetario txtCBSApur;
		private Label label86;
		private Label label88;
		private DataGridViewTextBoxColumn competApur;
		private DataGridViewTextBoxColumn vIBSApur;
		private DataGridViewTextBoxColumn vCBSApur;
		private Label label89;
		private MaskedTextBox txtCompApur;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Every field used here has no initializer and stays null until InitializeComponent sets
		/// it up, so that call must come first.
		/// </summary>
		public Ge_79_60(DataTable dtICMSUFDest_)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// Rows are imported by Merge rather than by reusing the caller's table.
			// preserveChanges true keeps this table's current values for rows whose keys match
			// incoming ones, and MissingSchemaAction.Add adds columns that exist only in the
			// source.
			dtICMSUFDest.Merge(dtICMSUFDest_, true, MissingSchemaAction.Add);

			bs.DataSource = dtICMSUFDest;

			
			// Only the exact text "3.10" triggers the hiding; any other value, including an empty
			// combo, leaves every column and panel visible. The check runs once, so changing the
			// version afterwards does not re-show or re-hide anything on this instance.
			if (Ge_79_00.frmGe_79_00.cbVersaoXML.Text == "3.10")
			{
			// The ten FCP-related grid columns and pst are hidden together, matching the four
			// panels hidden below.
			vBCFCPUFDest.Visible = false;
			vBCFCPST.Visible = false;
			pFCPST.Visible = false;
			vFCPST.Visible = false;
			vBCFCPSTRet.Visible = false;
			pFCPSTRet.Visible = false;
			vFCPSTRet.Visible = false;
			vBCFCP.Visible = false;
			pFCP.Visible = false;
			vFCP.Visible = false;
			pst.Visible = false;

			pnFCP_ICMS_ST.Visible = false;
			pnFCP_RetAnt.Visible = false;
			pnAliS_CF.Visible = false;
			pnFCP_ICMS.Visible = false;
			}

			// The flag is read once at construction; later changes to
			// Definiu_CalcManualICMS_Destino on Ge_79_00 are not picked up by this form.
			ckCalcMan.Checked = Ge_79_00.frmGe_79_00.Definiu_CalcManualICMS_Destino;
		}

		/// <summary>
		/// Works on gridItens.CurrentRow, not on e.RowIndex. A click on a column header (RowIndex
		/// -1) therefore uses whichever row is already current.
		/// </summary>
		private void gridItens_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Runs before any panel state changes, on every click, even when the code below
			// matches no case.
			PassaValoresTextBox();
			// Only the first character of the combo text matters. For example, text beginning with
			// "3" gives "3", and the else branch below is taken.
			string crt = Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1);
			string CST_CSOSN = "";

			// When crt is "1", the full cell value is matched, e.g. "102". For any other crt, the
			// first character is dropped, so "010" becomes "10" and "060" becomes "60". A
			// three-digit value such as "101" under crt "3" turns into "01" and falls to default.
			if (crt == "1")
			{
				CST_CSOSN = gridItens.CurrentRow.Cells["cst_csosn"].Value.ToString();
			}
			else
			{
				CST_CSOSN = gridItens.CurrentRow.Cells["cst_csosn"].Value.ToString().Substring(1);
			}

			// Each case passes nine flags to HabilitarPaineis. A code with no case leaves every
			// panel as the previous click set it, because default does nothing.
			switch (CST_CSOSN)
			{
				case "00":
					HabilitarPaineis(true, false, false, false, false, false, false, false, false);
					break;

				// "10", "70" and "90" share the first, second and sixth flags. "70" and "90" also
				// set the last two, so those two codes behave identically.
				case "10":
					HabilitarPaineis(true, true, false, false, false, true, false, false, false);
					break;

				case "20":
					HabilitarPaineis(true, false, false, false, false, false, false, true, true);
					break;

				case "30":
					HabilitarPaineis(false, true, false, false, false, false, false, true, true);
					break;

				// "40", "41" and "50" pass the same set: only the last two flags are true.
				case "40":
					HabilitarPaineis(false, false, false, false, false, false, false, true, true);
					break;

				case "41":
					HabilitarPaineis(false, false, false, false, false, false, false, true, true);
					break;

				case "50":
					HabilitarPaineis(false, false, false, false, false, false, false, true, true);
					break;

				// "51" is the only code that sets the seventh flag.
				case "51":
					HabilitarPaineis(true, false, false, false, false, false, true, false, false);
					break;

				// "60" and "500" pass the same set, with the third, fourth and fifth flags true;
				// no other code sets those three.
				case "60":
					HabilitarPaineis(false, false, true, true, true, false, false, false, false);
					break;

				case "70":
					HabilitarPaineis(true, true, false, false, false, true, false, true, true);
					break;

				case "90":
					HabilitarPaineis(true, true, false, false, false, true, false, true, true);
					break;

				// "101" and "102" pass all false, so every panel driven by HabilitarPaineis is
				// turned off for them.
				case "101":
					HabilitarPaineis(false, false, false, false, false, false, false, false, false);
					break;

				case "102":
					HabilitarPaineis(false, false, false, false, false, false, false, false, false);
					break;

				// "201", "202" and "900" pass the same set, with only the second flag true.
				case "201":
					HabilitarPaineis(false, true, false, false, false, false, false, false, false);
					break;

				case "202":
					HabilitarPaineis(false, true, false, false, false, false, false, false, false);
					break;

				case "500":
					HabilitarPaineis(false, false, true, true, true, false, false, false, false);
					break;

				case "900":
					HabilitarPaineis(false, true, false, false, false, false, false, false, false);
					break;

				default:
					break;
			}

			// DataTable.Select filter on codigo. Single quotes in class_trib are doubled so the
			// value stays one string literal; for example, a value O'X becomes 'O''X' inside the
			// expression.
			var linhasDadosIBSCBS = Ge_79_00.frmGe_79_00.dtDadosIBSCBS.Select("codigo = '" + gridItens.CurrentRow.Cells["class_trib"].Value.ToString().Replace("'", "''") + "'");

			// Only the first matching row is used. With no match, the four panels below keep the
			// Enabled state left by the previous click.
			if (linhasDadosIBSCBS.Length > 0)
			{
				// The three credit panels follow the same column. Only the text "1" enables them;
				// any other value, including DBNull (whose ToString is empty), disables them.
				pnCredPresIBS.Enabled = linhasDadosIBSCBS[0]["ind_credito_presumido"].ToString() == "1" ? true : false;
				pnCredPresCBS.Enabled = linhasDadosIBSCBS[0]["ind_credito_presumido"].ToString() == "1" ? true : false;
				pnCredPresZFM.Enabled = linhasDadosIBSCBS[0]["ind_credito_presumido"].ToString() == "1" ? true : false;

				// pnTribReg is driven by a separate column, ind_trib_regular, with the same rule:
				// "1" enables it and anything else disables it.
				pnTribReg.Enabled = linhasDadosIBSCBS[0]["ind_trib_regular"].ToString() == "1" ? true : false;
			}

		}
	}
}
