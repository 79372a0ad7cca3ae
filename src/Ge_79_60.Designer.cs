using System;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    public partial class Ge_79_60 : Form_pai3
    {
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

        private void txtvBCUFDest_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "txtvBCUFDest":
                    this.gridItens.CurrentRow.Cells["vBCUFDest"].Value = this.txtvBCUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvBCFCPUFDest":
                    this.gridItens.CurrentRow.Cells["vBCFCPUFDest"].Value = this.txtvBCFCPUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpFCPUFDest":
                    this.gridItens.CurrentRow.Cells["pFCPUFDest"].Value = this.txtpFCPUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpICMSUFDest":
                    this.gridItens.CurrentRow.Cells["pICMSUFDest"].Value = this.txtpICMSUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpICMSInter":
                    this.gridItens.CurrentRow.Cells["pICMSInter"].Value = this.txtpICMSInter.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpICMSInterPart":
                    this.gridItens.CurrentRow.Cells["pICMSInterPart"].Value = this.txtpICMSInterPart.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvFCPUFDest":
                    this.gridItens.CurrentRow.Cells["vFCPUFDest"].Value = this.txtvFCPUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvICMSUFDest":
                    this.gridItens.CurrentRow.Cells["vICMSUFDest"].Value = this.txtvICMSUFDest.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvICMSUFRemet":
                    this.gridItens.CurrentRow.Cells["vICMSUFRemet"].Value = this.txtvICMSUFRemet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvBCFCPICMS":
                    this.gridItens.CurrentRow.Cells["vBCFCP"].Value = this.txtvBCFCPICMS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvFCPICMSPerc":
                    this.gridItens.CurrentRow.Cells["pFCP"].Value = this.txtvFCPICMSPerc.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvFCPICMS_Valor":
                    this.gridItens.CurrentRow.Cells["vFCP"].Value = this.txtvFCPICMS_Valor.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPBCICMS_ST":
                    this.gridItens.CurrentRow.Cells["vBCFCPST"].Value = this.txtFCPBCICMS_ST.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPPerICMS_ST":
                    this.gridItens.CurrentRow.Cells["pFCPST"].Value = this.txtFCPPerICMS_ST.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPValorICMS_ST":
                    this.gridItens.CurrentRow.Cells["vFCPST"].Value = this.txtFCPValorICMS_ST.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPBCRetido":
                    this.gridItens.CurrentRow.Cells["vBCFCPSTRet"].Value = this.txtFCPBCRetido.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPPerRetido":
                    this.gridItens.CurrentRow.Cells["pFCPSTRet"].Value = this.txtFCPPerRetido.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtFCPValorRet":
                    this.gridItens.CurrentRow.Cells["vFCPSTRet"].Value = this.txtFCPValorRet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtICMSVenda":
                    this.gridItens.CurrentRow.Cells["icms_venda"].Value = this.txtICMSVenda.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpSt":
                    this.gridItens.CurrentRow.Cells["pst"].Value = this.txtpSt.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtBCSTRetido":
                    this.gridItens.CurrentRow.Cells["vBCSTRet"].Value = this.txtBCSTRetido.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvICMSSTRet":
                    this.gridItens.CurrentRow.Cells["vICMSSTRet"].Value = this.txtvICMSSTRet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtValICMSSub":
                    this.gridItens.CurrentRow.Cells["vICMSSubstituto"].Value = this.txtValICMSSub.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpRedBCEfet":
                    this.gridItens.CurrentRow.Cells["pRedBCEfet"].Value = this.txtpRedBCEfet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvBCEfet":
                    this.gridItens.CurrentRow.Cells["vBCEfet"].Value = this.txtvBCEfet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpICMSEfet":
                    this.gridItens.CurrentRow.Cells["pICMSEfet"].Value = this.txtpICMSEfet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvICMSEfet":
                    this.gridItens.CurrentRow.Cells["vICMSEfet"].Value = this.txtvICMSEfet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvICMSSTDeson":
                    this.gridItens.CurrentRow.Cells["vICMSSTDeson"].Value = this.txtvICMSSTDeson.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "cbmotDesICMSST":

                    break;
                case "txtpFCPDif":
                    this.gridItens.CurrentRow.Cells["pFCPDif"].Value = this.txtpFCPDif.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvFCPDif":
                    this.gridItens.CurrentRow.Cells["vFCPDif"].Value = this.txtvFCPDif.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvFCPEfet":
                    this.gridItens.CurrentRow.Cells["vFCPEfet"].Value = this.txtvFCPEfet.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtValorICMSDesonerado":
                    this.gridItens.CurrentRow.Cells["vICMSDeson"].Value = this.txtValorICMSDesonerado.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvBCCredPres":
                    this.gridItens.CurrentRow.Cells["vBCCredPres"].Value = this.txtvBCCredPres.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpCredPresumido":
                    this.gridItens.CurrentRow.Cells["pCredPresumido"].Value = this.txtpCredPresumido.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresumido":
                    this.gridItens.CurrentRow.Cells["vCredPresumido"].Value = this.txtvCredPresumido.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpCredPresIBS":
                    this.gridItens.CurrentRow.Cells["pCredPresumidoIBS"].Value = this.txtpCredPresIBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresIBS":
                    this.gridItens.CurrentRow.Cells["vCredPresumidoIBS"].Value = this.txtvCredPresIBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresCondSusIBS":
                    this.gridItens.CurrentRow.Cells["vCredPresCondSusIBS"].Value = this.txtvCredPresCondSusIBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpCredPresCBS":
                    this.gridItens.CurrentRow.Cells["pCredPresumidoCBS"].Value = this.txtpCredPresCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresCBS":
                    this.gridItens.CurrentRow.Cells["vCredPresumidoCBS"].Value = this.txtvCredPresCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresCondSusCBS":
                    this.gridItens.CurrentRow.Cells["vCredPresCondSusCBS"].Value = this.txtvCredPresCondSusCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpCredPresZFM":
                    this.gridItens.CurrentRow.Cells["pCredPresZFM"].Value = this.txtpCredPresZFM.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvCredPresIBSZFM":
                    this.gridItens.CurrentRow.Cells["vCredPresIBSZFM"].Value = this.txtvCredPresIBSZFM.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtValorIBSTransfCred":
                    this.gridItens.CurrentRow.Cells["vIBSTransfCred"].Value = this.txtValorIBSTransfCred.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtValorCBSTransfCred":
                    this.gridItens.CurrentRow.Cells["vCBSTransfCred"].Value = this.txtValorCBSTransfCred.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtDevTribIBSUF":
                    this.gridItens.CurrentRow.Cells["vDevTribIBSUF"].Value = this.txtDevTribIBSUF.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtDevTribIBSMunic":
                    this.gridItens.CurrentRow.Cells["vDevTribIBSMunic"].Value = this.txtDevTribIBSMunic.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtDevTribCBS":
                    this.gridItens.CurrentRow.Cells["vDevTribCBS"].Value = this.txtDevTribCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpAliqEfetRegIBSUF":
                    this.gridItens.CurrentRow.Cells["pAliqEfetRegIBSUF"].Value = this.txtpAliqEfetRegIBSUF.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvTribRegIBSUF":
                    this.gridItens.CurrentRow.Cells["vTribRegIBSUF"].Value = this.txtvTribRegIBSUF.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpAliqEfetRegIBSMun":
                    this.gridItens.CurrentRow.Cells["pAliqEfetRegIBSMun"].Value = this.txtpAliqEfetRegIBSMun.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvTribRegIBSMun":
                    this.gridItens.CurrentRow.Cells["vTribRegIBSMun"].Value = this.txtvTribRegIBSMun.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtpAliqEfetRegCBS":
                    this.gridItens.CurrentRow.Cells["pAliqEfetRegCBS"].Value = this.txtpAliqEfetRegCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtvTribRegCBS":
                    this.gridItens.CurrentRow.Cells["vTribRegCBS"].Value = this.txtvTribRegCBS.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtCompApur":
                    this.gridItens.CurrentRow.Cells["competApur"].Value = this.txtCompApur.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtIBSApur":
                    this.gridItens.CurrentRow.Cells["vIBSApur"].Value = this.txtIBSApur.Text.Trim();
                    gridItens.EndEdit();
                    break;
                case "txtCBSApur":
                    this.gridItens.CurrentRow.Cells["vCBSApur"].Value = this.txtCBSApur.Text.Trim();
                    gridItens.EndEdit();
                    break;
            }
            this.txtvBCFCP_Validating(sender, new System.ComponentModel.CancelEventArgs());
        }


        private void cbmotDesICMSST_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridItens.CurrentRow.Cells["motDesICMSST"].Value = this.cbmotDesICMSST.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbmotDesICMSST_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.gridItens.CurrentRow.Cells["motDesICMSST"].Value = this.cbmotDesICMSST.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbMotivoICMSDes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridItens.CurrentRow.Cells["motDesICMS"].Value = this.cbMotivoICMSDes.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbMotivoICMSDes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.gridItens.CurrentRow.Cells["motDesICMS"].Value = this.cbMotivoICMSDes.Text.Trim();
            gridItens.EndEdit();
        }

        private void label56_Click(object sender, EventArgs e)
        {
        }

        private void cbindDeduzDeson_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.gridItens.CurrentRow.Cells["indDeduzDeson"].Value = this.cbindDeduzDeson.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbCredPresIBS_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridItens.CurrentRow.Cells["cCredPresumidoIBS"].Value = this.cbCredPresIBS.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbtpCredPresIBSZFM_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridItens.CurrentRow.Cells["tpCredPresIBSZFM"].Value = this.cbtpCredPresIBSZFM.Text.Trim();
            gridItens.EndEdit();
        }

        private void cbCredPresIBS_Enter(object sender, EventArgs e)
        {
            CarregarInformacaoes(((Control)(sender)).Name);
        }
    }
}
