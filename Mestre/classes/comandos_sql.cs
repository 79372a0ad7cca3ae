using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Acesso ao banco (PostgreSQL) pela conexão do App.config: consultas em DataSet e comandos em transação.
    /// </summary>
    public class comandos_sql
    {
        static NpgsqlConnection AbreConexao()
        {
            NpgsqlConnection con = new NpgsqlConnection(Mestre.Properties.Settings.Default.conexao);
            con.Open();
            return con;
        }

        //consulta: cada SELECT do texto vira uma tabela do DataSet (Table, Table1 ...)
        public DataSet RetornaDataSet(string sql)
        {
            return RetornaDataSet(sql, null);
        }

        //consulta com parâmetros (@nome)
        public DataSet RetornaDataSet(string sql, params NpgsqlParameter[] parametros)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection con = AbreConexao())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, con))
            {
                if (parametros != null) cmd.Parameters.AddRange(parametros);
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                    da.Fill(ds);
            }
            return ds;
        }

        //um comando: linhas afetadas
        public long RetornaUpdate(string sql)
        {
            return RetornaUpdate(new List<string> { sql });
        }

        //lista de comandos numa só transação: soma das linhas afetadas; um erro desfaz tudo e é repassado
        public long RetornaUpdate(List<string> sqls)
        {
            List<NpgsqlCommand> cmds = new List<NpgsqlCommand>();
            foreach (string s in sqls)
                if (!string.IsNullOrWhiteSpace(s)) cmds.Add(new NpgsqlCommand(s));
            return RetornaUpdate(cmds);
        }

        //comandos já montados (com parâmetros) numa só transação
        public long RetornaUpdate(List<NpgsqlCommand> cmds)
        {
            long linhas = 0;
            using (NpgsqlConnection con = AbreConexao())
            using (NpgsqlTransaction tr = con.BeginTransaction())
            {
                foreach (NpgsqlCommand cmd in cmds)
                {
                    cmd.Connection = con;
                    cmd.Transaction = tr;
                    int n = cmd.ExecuteNonQuery();
                    if (n > 0) linhas += n;
                }
                tr.Commit();
            }
            return linhas;
        }
    }
}
