using Npgsql;

namespace dataset.dts2TableAdapters
{
    /// <summary>
    /// Leitura do cadastro diversos para dts2.diversos.
    /// </summary>
    public class diversosTableAdapter : AdaptadorTabela
    {
        // Cadastro da própria empresa: o número da empresa é o record_id dela em diversos.
        public virtual int FillBy(dts2.diversosDataTable dataTable, int empresa)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT record_id, nome, cgc_cic FROM diversos WHERE record_id = @empresa"))
            {
                cmd.Parameters.AddWithValue("empresa", empresa);
                return Preenche(cmd, dataTable);
            }
        }
    }
}
