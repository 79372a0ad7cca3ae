using System;
using System.ComponentModel;
using System.Data;
using Mestre.classes;

namespace nota
{
    /// <summary>
    /// Tela de nota de entrada do programa maior (não faz parte deste módulo). Aqui só o que o item
    /// IBS/CBS (Cp_01_40) lê e grava: a tabela do IBS/CBS do item, as classificações tributárias
    /// (reducao_base), os totais do IBS e da CBS e a validação; o botão IBS/CBS abre o Cp_01_40.
    /// </summary>
    public partial class Cp_01_00 : Meus_Controles.Form_pai3
    {
        public static Cp_01_00 cp_01_00;

        //IBS/CBS do item: uma linha com os textos da tela Cp_01_40
        public DataTable dtIBSCBS = new DataTable("dtIBSCBS");
        //classificações tributárias: reduções e indicadores de cada código
        public DataTable dtDadosIBSCBS = new DataTable("dtDadosIBSCBS");

        public Cp_01_00()
        {
            InitializeComponent();
            cp_01_00 = this;
            foreach (string coluna in new string[] { "CST", "cClassTrib", "vBC_gIBSCBS", "pIBSUF", "pDiff_gIBSUF", "vDiff_gIBSUF", "vDevTrib",
                "pRedAliq", "pAliqEfet", "vIBSUF", "pIBSMun", "pDif_gIBSMun", "vDif_gIBSMun", "vDevTribMun", "pRedAliqMun", "pAliqEfetMun", "vIBSMun",
                "pCBS", "pDifCBS", "vDifCBS", "vDevTribCBS", "pRedAliqCBS", "pAliqEfetCBS", "vCBS", "CSTReg", "cClassTribReg", "pAliqEfetRegIBSUF",
                "vTribRegIBSUF", "pAliqEfetRegIBSMun", "vTribRegIBSMun", "pAliqEfetRegCBS", "vTribRegICBS", "cCredPres", "pCredPres", "vCredPres",
                "vCredPresCondSus", "cCredPresCBS", "pCredPresCBS", "vCredPresCBS", "vCredPresCondSusCBS", "pAliqIBSUF", "vTribIBSUF", "pAliqIBSMun",
                "vTribIBSMun", "pAliqCBS", "vTribCBS", "vIBSEstCred", "vCBSEstCred" })
                dtIBSCBS.Columns.Add(coluna).DefaultValue = "0,00";
            //a linha do item aberto, que a nota do programa maior guarda para ele: tributação integral, valores zerados
            dtIBSCBS.Rows.Add("000-Tributação integral", "000001-Situações tributadas integralmente pelo IBS e CBS.");
            dtDadosIBSCBS.Merge(new comandos_sql().RetornaDataSet("SELECT codigo, pred_ibs, pred_cbs, ind_credito_presumido, ind_trib_regular, ind_gestornocred " +
                " FROM reducao_base ORDER BY codigo").Tables[0], true, MissingSchemaAction.Add);
        }

        //validação da nota do programa maior depois de mudar o IBS/CBS de um item: aqui não há outros campos
        public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
        {
        }

        private void btnIBSCBS_Click(object sender, EventArgs e)
        {
            using (Cp_01_40 item = new Cp_01_40(dtIBSCBS))
                item.ShowDialog();
        }
    }
}
