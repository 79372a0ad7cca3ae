/*
 * Runs SQL against the test database named by the conexao setting, opening a new connection for
 * each call. Values are bound by position: the first extra argument is p0, the second p1, and so
 * on.
 */
using System.Data;
using Npgsql;

namespace nota.Tests
{
    /// <summary>Consultas e comandos dos testes no banco do App.config.</summary>
    public static class Banco
    {
        static NpgsqlCommand Comando(NpgsqlConnection c, string sql, object[] valores)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, c);
            // Each value becomes parameter "p" plus its index, so SQL written with @p0 gets
            // valores[0]. A query that names @p1 when only one value was given fails when it is
            // executed.
            for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i]);
            return cmd;
        }

        public static void Executa(string sql, params object[] valores)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Mestre.Properties.Settings.Default.conexao))
            {
                c.Open();
                Comando(c, sql, valores).ExecuteNonQuery();
            }
        }

        public static DataTable Consulta(string sql, params object[] valores)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection c = new NpgsqlConnection(Mestre.Properties.Settings.Default.conexao))
                new NpgsqlDataAdapter(Comando(c, sql, valores)).Fill(dt);
            return dt;
        }
    }
}
