namespace nota.wsSimplissNFSe
{
    /// <summary>
    /// Pedido de geração de NFS-e do serviço Simpliss (gerador 8), preparado por
    /// monta_xml_rps_municipio e guardado pela tela.
    /// </summary>
    public class GerarNovaNfseEnvio
    {
    }
}
