namespace Mestre.classes
{
    /// <summary> Configuração do usuário que entrou (empresa_senhas): o vendedor ligado a ele (0 = nenhum). </summary>
    public class configuracao_usuario
    {
        public int Vendedor;
    }
}
