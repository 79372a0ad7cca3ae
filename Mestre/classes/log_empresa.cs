using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Log de alterações dos dados da empresa: uma linha por coluna alterada em log_empresa.
    /// </summary>
    public class log_empresa
    {
        //grava as linhas novas/alteradas da tabela ainda não salvas (antes do AcceptChanges);
        //somente_alterados: só as colunas cujo valor mudou; chave: coluna que identifica o registro
        //("@nota" = coluna nota); programa: origem da alteração
        public long iserir_dados(DataTable dt, bool somente_alterados, string programa, string chave, string tabela)
        {
            List<NpgsqlCommand> cmds = new List<NpgsqlCommand>();
            string coluna_chave = chave.TrimStart('@');
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                bool alterada = dr.RowState == DataRowState.Modified;
                foreach (DataColumn c in dt.Columns)
                {
                    object anterior = alterada ? dr[c, DataRowVersion.Original] : DBNull.Value;
                    if (somente_alterados && Equals(anterior, dr[c])) continue;
                    NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO log_empresa(empresa_id, usuario, programa, tabela, chave, campo, valor_anterior, valor_novo) " +
                        "VALUES(@empresa, @usuario, @programa, @tabela, @chave, @campo, @anterior, @novo)");
                    cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
                    cmd.Parameters.AddWithValue("usuario", Mestre.Properties.Settings.Default.SettingUsuario ?? "");
                    cmd.Parameters.AddWithValue("programa", programa ?? "");
                    cmd.Parameters.AddWithValue("tabela", tabela ?? "");
                    cmd.Parameters.AddWithValue("chave", dt.Columns.Contains(coluna_chave) ? Convert.ToString(dr[coluna_chave]) : "");
                    cmd.Parameters.AddWithValue("campo", c.ColumnName);
                    cmd.Parameters.AddWithValue("anterior", Convert.ToString(anterior));
                    cmd.Parameters.AddWithValue("novo", Convert.ToString(dr[c]));
                    cmds.Add(cmd);
                }
            }
            return cmds.Count == 0 ? 0 : new comandos_sql().RetornaUpdate(cmds);
        }
    }
}
