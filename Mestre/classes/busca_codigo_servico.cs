using System.Data;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Lista de códigos de serviço (tabela codigo_servico): tipo 1 = itens da lista da LC 116
    /// (NFS-e municipal), tipo 2 = códigos de tributação nacional (cTribNac, NFS-e nacional).
    /// </summary>
    public class busca_codigo_servico
    {
        public DataTable dtServicoes = new DataTable();

        public void carrega_servicos()
        {
            Carrega(1);
        }

        public void carrega_servicos_subitem()
        {
            Carrega(2);
        }

        void Carrega(int tipo)
        {
            dtServicoes.Rows.Clear();
            dtServicoes.Merge(new comandos_sql().RetornaDataSet("SELECT codigo, descricao FROM codigo_servico WHERE tipo = @tipo ORDER BY codigo",
                new NpgsqlParameter("tipo", tipo)).Tables[0], true, MissingSchemaAction.Add);
        }
    }
}
