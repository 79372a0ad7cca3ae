using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Consultas e comandos comuns às telas: cadastro (diversos), parâmetros da empresa, sequências,
    /// registro de erros e montagem dos comandos de gravação das tabelas do DataSet.
    /// </summary>
    public class sql_padrao1
    {
        //item de empresa_parametro que liga o log de alterações (status). Nenhum arquivo do módulo dá o
        //número (Ge_81_00 chama gera_log() sem item): 130 é o número escolhido aqui, e db/dados.sql não o liga.
        public const int item_gera_log = 130;

        comandos_sql sql_ = new comandos_sql();
        int Empresa { get { return Mestre.Properties.Settings.Default.SettingEmpresa; } }

        //grava o erro da tela em log_erros; nunca repassa exceção, pois é chamado dentro dos catch
        public void relata_erros(string form, string mensagem, string metodo, string pilha)
        {
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO log_erros(empresa_id, usuario, formulario, mensagem, metodo, pilha) " +
                    "VALUES(@empresa, @usuario, @form, @mensagem, @metodo, @pilha)");
                cmd.Parameters.AddWithValue("empresa", Empresa);
                cmd.Parameters.AddWithValue("usuario", Mestre.Properties.Settings.Default.SettingUsuario ?? "");
                cmd.Parameters.AddWithValue("form", form ?? "");
                cmd.Parameters.AddWithValue("mensagem", mensagem ?? "");
                cmd.Parameters.AddWithValue("metodo", metodo ?? "");
                cmd.Parameters.AddWithValue("pilha", pilha ?? "");
                sql_.RetornaUpdate(new List<NpgsqlCommand> { cmd });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("relata_erros: " + form + " " + metodo + ": " + mensagem + " (" + ex.Message + ")");
            }
        }

        //cadastro + endereços dos tipos pedidos (uma linha por endereço), com jurídica, contatos,
        //cidade/país e o vínculo com a empresa; filtro: texto SQL do chamador sobre o alias d
        //(e seus parâmetros, quando o filtro os usa)
        public DataTable CarregaDiversos(string filtro, List<string> tipos_endereco, params NpgsqlParameter[] parametros)
        {
            string sql = "SELECT d.record_id, de.tipo_endereco, d.cgc_cic, d.nome, " +
                " dj.inscricao_estadual, dj.inscricao_municipal, dj.suframa, dj.cnae_fiscal, dj.tipo_empresa, dj.contribuinte, dj.atividade_id, " +
                " de.cep, de.endereco, de.numero_imovel, de.complemento, de.bairro, de.cidade, de.estado, " +
                " c.codigo_municipio, c.sistema_nfse, p.nome AS pais, " +
                " (SELECT dc.descricao FROM diversos_contatos dc WHERE dc.empresa_id = d.record_id AND dc.tipo = 1 ORDER BY dc.local LIMIT 1) AS fone, " +
                " (SELECT dc.descricao FROM diversos_contatos dc WHERE dc.empresa_id = d.record_id AND dc.tipo = 3 AND dc.local = 1 LIMIT 1) AS email, " +
                " (SELECT dc.descricao FROM diversos_contatos dc WHERE dc.empresa_id = d.record_id AND dc.tipo = 3 AND dc.local = 2 LIMIT 1) AS email_nfe, " +
                " ec.plano_pagamento, ec.transportadora_id, ec.observacao2 " +
                " FROM diversos d " +
                " JOIN diversos_enderecos de ON de.empresa_id = d.record_id " +
                " LEFT JOIN diversos_juridica dj ON dj.empresa_id = d.record_id " +
                " LEFT JOIN estados e ON trim(e.uf) = trim(de.estado) " +
                " LEFT JOIN pais p ON p.record_id = e.pais_id " +
                " LEFT JOIN cidades c ON c.estado_id = e.record_id AND c.nome_cidade = de.cidade " +
                " LEFT JOIN empresa_clientes ec ON ec.cliente_id = d.record_id AND ec.empresa_id = @empresa " +
                " WHERE de.tipo_endereco = ANY(@tipos) " + filtro +
                " ORDER BY d.record_id, de.tipo_endereco";
            int[] tipos = (tipos_endereco ?? new List<string>()).Select(t => Convert.ToInt32(t)).ToArray();
            List<NpgsqlParameter> todos = new List<NpgsqlParameter> { new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("tipos", tipos) };
            todos.AddRange(parametros);
            return sql_.RetornaDataSet(sql, todos.ToArray()).Tables[0];
        }

        //garante as linhas das sequências do financeiro (19 lançamentos, 31 títulos), que as telas só atualizam
        public void VerificaParametros(int empresa)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO empresa_parametro(empresa_id, item, campo_valor) " +
                " SELECT @empresa, i, 0 FROM unnest(@itens) AS i " +
                " WHERE NOT EXISTS (SELECT 1 FROM empresa_parametro p WHERE p.empresa_id = @empresa AND p.item = i)");
            cmd.Parameters.AddWithValue("empresa", empresa);
            cmd.Parameters.AddWithValue("itens", new int[] { 19, 31 });
            sql_.RetornaUpdate(new List<NpgsqlCommand> { cmd });
        }

        //próximo número da sequência guardada no parâmetro (último usado + 1); 0 sem o parâmetro
        public int PegaNumeroMaximo(int item)
        {
            DataTable dt = sql_.RetornaDataSet("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = @empresa AND item = @item",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("item", item)).Tables[0];
            if (dt.Rows.Count == 0) return 0;
            return (dt.Rows[0]["campo_valor"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["campo_valor"])) + 1;
        }

        //número do próximo documento (ex.: 110 = CT-e); 0 = sequência inválida
        public int NumeroMaximo(int item)
        {
            return PegaNumeroMaximo(item);
        }

        //log de alterações ligado para a empresa (empresa_parametro item_gera_log, status)
        public bool gera_log()
        {
            DataTable dt = sql_.RetornaDataSet("SELECT status FROM empresa_parametro WHERE empresa_id = @empresa AND item = @item",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("item", item_gera_log)).Tables[0];
            return dt.Rows.Count > 0 && dt.Rows[0]["status"] != DBNull.Value && Convert.ToBoolean(dt.Rows[0]["status"]);
        }

        //comandos de gravação das linhas alteradas das tabelas (para RetornaUpdate(List<string>))
        public List<string> UpdateNota(DataTable dt)
        {
            return MontaComandos(dt, "nota", "record_id");
        }

        public List<string> UpdateEmpresaParametro(DataTable dt)
        {
            return MontaComandos(dt, "empresa_parametro", "empresa_id", "item");
        }

        public List<string> UpdateCentroCusto(DataTable dt)
        {
            return MontaComandos(dt, "centro_custo", "record_id");
        }

        //INSERT das linhas novas (sem record_id, que o banco gera), UPDATE só das colunas alteradas,
        //DELETE das excluídas; chaves pelos valores originais. Os valores vão como literais SQL
        //escapados, pois os chamadores juntam os comandos em List<string>.
        static List<string> MontaComandos(DataTable dt, string tabela, params string[] chaves)
        {
            List<string> comandos = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    List<string> cols = new List<string>(), vals = new List<string>();
                    foreach (DataColumn c in dt.Columns)
                    {
                        if (c.ColumnName == "record_id" || dr[c] == DBNull.Value) continue;
                        cols.Add(c.ColumnName);
                        vals.Add(Literal(dr[c]));
                    }
                    comandos.Add("INSERT INTO " + tabela + "(" + string.Join(", ", cols) + ") VALUES(" + string.Join(", ", vals) + ")");
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    List<string> sets = new List<string>();
                    foreach (DataColumn c in dt.Columns)
                        if (!Equals(dr[c, DataRowVersion.Original], dr[c, DataRowVersion.Current]))
                            sets.Add(c.ColumnName + " = " + Literal(dr[c, DataRowVersion.Current]));
                    if (sets.Count > 0)
                        comandos.Add("UPDATE " + tabela + " SET " + string.Join(", ", sets) + Onde(dr, chaves));
                }
                else if (dr.RowState == DataRowState.Deleted)
                    comandos.Add("DELETE FROM " + tabela + Onde(dr, chaves));
            }
            return comandos;
        }

        static string Onde(DataRow dr, string[] chaves)
        {
            return " WHERE " + string.Join(" AND ", chaves.Select(k => k + " = " + Literal(dr[k, DataRowVersion.Original])));
        }

        static string Literal(object v)
        {
            if (v == null || v == DBNull.Value) return "NULL";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is DateTime) return "'" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'";
            if (v is TimeSpan) return "'" + ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture) + "'";
            if (v is byte[]) return "'\\x" + BitConverter.ToString((byte[])v).Replace("-", "") + "'::bytea";
            if (v is IFormattable && !(v is Enum)) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            return "'" + v.ToString().Replace("'", "''") + "'";
        }
    }
}
