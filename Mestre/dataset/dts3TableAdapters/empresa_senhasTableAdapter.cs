using Npgsql;

namespace dataset.dts3TableAdapters
{
    /// <summary>
    /// Leitura dos usuários da empresa (empresa_senhas) para dts3.empresa_senhas.
    /// </summary>
    public class empresa_senhasTableAdapter : AdaptadorTabela
    {
        // O usuário informado dentro da empresa.
        public virtual int FillByUsuario(dts3.empresa_senhasDataTable dataTable, int empresa, string usuario)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT empresa_id, usuario FROM empresa_senhas WHERE empresa_id = @empresa AND usuario = @usuario"))
            {
                cmd.Parameters.AddWithValue("empresa", empresa);
                cmd.Parameters.AddWithValue("usuario", usuario);
                return Preenche(cmd, dataTable);
            }
        }
    }
}
