using System.Data;

namespace nota
{
    /// <summary>
    /// Membros de Ns_06_00 que Ns_05_02 (rateio por centro de custo) lê do chamador, para que Ns_05_02
    /// compile enquanto os arquivos de Ns_06_00 não entram na compilação. Quem trouxer Ns_06_00 assume
    /// este arquivo: Conta_Credito_vendas já está declarado em Ns_06_00.cs e sai daqui.
    /// </summary>
    public partial class Ns_06_00
    {
        public static Ns_06_00 ns_06_00;
        public string Nome_Conta_Credito = "";
        public int Conta_Credito_vendas = 0;
        public Meus_Controles.TextBox_Monetario txtValorLiquido;
        public DataTable dtCentroCusto;
    }
}
