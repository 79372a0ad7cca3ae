// Servidor substituto (ver Program.cs): a resposta HTTP de um serviço registrado por caminho.
namespace servidor
{
    public class Resposta
    {
        public int Status = 200;
        public string TipoConteudo = "application/json; charset=utf-8";
        public string Corpo = "";
        public byte[] Bytes;                   // corpo binário (arquivos); quando presente, vale no lugar de Corpo
    }
}
