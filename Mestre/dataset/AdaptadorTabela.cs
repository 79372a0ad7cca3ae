using System.ComponentModel;
using System.Data;
using Npgsql;

namespace dataset
{
    /// <summary>
    /// Base dos TableAdapters dos datasets tipados: preenche a tabela com o comando dado,
    /// na conexão das configurações ou na transação informada.
    /// </summary>
    [DesignerCategory("code")]
    public class AdaptadorTabela : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public NpgsqlTransaction Transaction { get; set; }

        protected int Preenche(NpgsqlCommand cmd, DataTable tabela)
        {
            if (ClearBeforeFill)
                tabela.Clear();
            if (Transaction != null)
            {
                cmd.Connection = Transaction.Connection;
                cmd.Transaction = Transaction;
                return new NpgsqlDataAdapter(cmd).Fill(tabela);
            }
            using (NpgsqlConnection conexao = new NpgsqlConnection(Mestre.Properties.Settings.Default.conexao))
            {
                cmd.Connection = conexao;
                return new NpgsqlDataAdapter(cmd).Fill(tabela);
            }
        }
    }
}
