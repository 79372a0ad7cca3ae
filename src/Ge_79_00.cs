using System.Data;

namespace nota
{
    /// <summary>
    /// Tela de emissão de NF-e do programa maior (não faz parte deste módulo). Aqui só os membros que
    /// as classes do módulo leem e gravam: nota_eletronica (chave e número da nota), Ge_79_60 (ICMS da
    /// UF de destino: versão do XML, regime, tabela dos itens e totais), Nt_02_10 (grade de
    /// combustíveis) e Nt_02_50 (finalidade, importação e exportação).
    /// </summary>
    public partial class Ge_79_00 : Meus_Controles.Form_pai2
    {
        public static Ge_79_00 frmGe_79_00;

        public string chave_acesso = "";
        public int numero_nota;
        //configuração da NF-e da tela (o motor de impostos da tela a carrega); nota_eletronica lê tipo_transmissao
        public Mestre.classes.ConfiguracoesNFe Configuracoes;

        public int manda_finalidade_nota;
        public int manda_tipo_import_export;

        //itens da nota para a partilha do ICMS (EC 87/2015), editados em Ge_79_60, e seus totais
        public DataTable dtICMSUFDest = new DataTable("dtICMSUFDest");
        public bool Definiu_CalcManualICMS_Destino;
        public decimal totalICMSPartUFDest;
        public decimal totalICMSPartUFRem;
        public decimal totalICMSCombPobre;
        public decimal total_vFCP;
        public double TotalvICMSDeson;

        //classificações tributárias do IBS/CBS (crédito presumido, tributação regular)
        public DataTable dtDadosIBSCBS = new DataTable("dtDadosIBSCBS");

        public Ge_79_00()
        {
            InitializeComponent();
            frmGe_79_00 = this;
            dtDadosIBSCBS.Columns.Add("codigo");
            dtDadosIBSCBS.Columns.Add("ind_credito_presumido");
            dtDadosIBSCBS.Columns.Add("ind_trib_regular");
        }
    }
}
