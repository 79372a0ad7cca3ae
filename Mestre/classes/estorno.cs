using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Estorno de um documento (nota, RPS, DPS, NFC-e: número e modelo_nota) ou de um pedido de venda
    /// (uso 1), feito no construtor. Numa só transação: apaga os lançamentos do caixa
    /// (caixa_movimento), desativa os lançamentos da conta corrente e os títulos (situacao = false),
    /// marca as notas como estornadas e reabre o pedido (situacao, possui_nota e em_uso falsos).
    /// Se algum título já teve baixa, nada é estornado e erro_ja_baixado fica true. Ao fim chama o
    /// EstornoConcluido() público da tela aberta cujo Name foi passado, se ela tiver um.
    /// O caixa informado é o do lançamento (-1 quando o chamador não o tem); os lançamentos são
    /// achados pelo documento.
    /// </summary>
    public class estorno
    {
        public bool erro_ja_baixado = false;

        comandos_sql ConsultaSQL = new comandos_sql();
        int empresa, numero, modelo;

        public estorno(string formulario, string nota, int modelo, int empresa, int caixa)
        {
            this.empresa = empresa;
            this.numero = Convert.ToInt32(nota.Trim());
            this.modelo = modelo;
            string documento = " empresa_id = @empresa AND nota = @numero AND modelo_nota = @modelo";
            Estorna(documento, documento,
                "SELECT pedido FROM nota WHERE empresa_id = @empresa AND nota = @numero AND modelo_nota = @modelo AND pedido > 0");
            Concluido(formulario);
        }

        public estorno(string formulario, int pedido, int empresa, int id_caixa)
        {
            this.empresa = empresa;
            this.numero = pedido;
            string documento = " empresa_id = @empresa AND pedido = @numero";
            Estorna(documento, documento + " AND uso = 1", "SELECT @numero");
            Concluido(formulario);
        }

        //documento: filtro das linhas do documento em corrente, titulos e nota; movimento: em
        //caixa_movimento; pedidos: SELECT dos pedidos de venda a reabrir
        private void Estorna(string documento, string movimento, string pedidos)
        {
            DataTable baixados = ConsultaSQL.RetornaDataSet("SELECT count(*) AS n FROM titulos WHERE" + documento + " AND situacao = true AND baixas > 0",
                Parametros()).Tables[0];
            if (Convert.ToInt64(baixados.Rows[0]["n"]) > 0)
            {
                erro_ja_baixado = true;
                return;
            }

            ConsultaSQL.RetornaUpdate(new List<NpgsqlCommand>
            {
                Comando("DELETE FROM caixa_movimento WHERE" + movimento),
                Comando("UPDATE corrente SET situacao = false WHERE" + documento),
                Comando("UPDATE titulos SET situacao = false WHERE" + documento),
                Comando("UPDATE pedido SET situacao = false, possui_nota = false, em_uso = false WHERE empresa_id = @empresa AND uso = 1 AND pedido IN (" + pedidos + ")"),
                Comando("UPDATE nota SET estornada = true WHERE" + documento)
            });
        }

        private NpgsqlParameter[] Parametros()
        {
            return new NpgsqlParameter[] { new NpgsqlParameter("empresa", empresa), new NpgsqlParameter("numero", numero), new NpgsqlParameter("modelo", modelo) };
        }

        private NpgsqlCommand Comando(string sql)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddRange(Parametros());
            return cmd;
        }

        //a tela chamadora recarrega seus dados depois que o construtor terminou (o chamador já guardou este objeto)
        private void Concluido(string formulario)
        {
            foreach (Form tela in Application.OpenForms)
            {
                if (tela.Name != formulario) continue;
                MethodInfo metodo = tela.GetType().GetMethod("EstornoConcluido", Type.EmptyTypes);
                if (metodo == null) return;
                if (tela.IsHandleCreated) tela.BeginInvoke((MethodInvoker)delegate { metodo.Invoke(tela, null); });
                else metodo.Invoke(tela, null);
                return;
            }
        }
    }
}
