using System;

namespace Mestre.classes
{
    /// <summary>
    /// Desvio das chamadas de fora (SEFAZ, prefeituras, serviço nacional): o endereço que o código dá
    /// mantém caminho e consulta, e esquema e host passam a ser os do servidor substituto desta máquina
    /// (configuração servidor_substituto do App.config). As tabelas de endereços do código ficam como estão.
    /// </summary>
    public static class redireciona
    {
        public static string Endereco(string url)
        {
            Uri endereco = new Uri(url.Trim());
            return Mestre.Properties.Settings.Default.servidor_substituto.TrimEnd('/') + endereco.PathAndQuery;
        }
    }
}
