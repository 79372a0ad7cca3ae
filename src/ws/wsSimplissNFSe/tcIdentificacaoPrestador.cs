namespace nota.wsSimplissNFSe
{
    /// <summary> Identificação do prestador no serviço Simpliss (gerador 8). </summary>
    public class tcIdentificacaoPrestador
    {
    }
}
