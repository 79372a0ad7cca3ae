// Servidor substituto (ver Program.cs): o que o servidor guardou, em <pasta>/estado.xml.
// A raiz <estado> tem um atributo por contador (protocolo, recibo ...) e um elemento por registro
// (nfe, lote, evento, inutilizacao ... de cada família), gravado de novo depois de cada pedido.
using System;
using System.IO;
using System.Xml;

namespace servidor
{
    public static class Estado
    {
        public static XmlDocument Documento;
        public static string Pasta;
        static string arquivo;

        public static void Abre(string pasta)
        {
            Pasta = Path.GetFullPath(pasta);
            Directory.CreateDirectory(Pasta);
            arquivo = Path.Combine(Pasta, "estado.xml");
            Documento = new XmlDocument();
            Documento.PreserveWhitespace = true;
            if (File.Exists(arquivo)) Documento.Load(arquivo);
            else Documento.LoadXml("<estado/>");
            Grava();
        }

        public static void Grava()
        {
            Documento.Save(arquivo);
        }

        /// <summary>Próximo número do contador (1, 2, 3 ...).</summary>
        public static long Proximo(string contador)
        {
            XmlElement raiz = Documento.DocumentElement;
            long n = raiz.HasAttribute(contador) ? long.Parse(raiz.GetAttribute(contador)) + 1 : 1;
            raiz.SetAttribute(contador, n.ToString());
            return n;
        }

        /// <summary>Novo registro na raiz: Novo("nfe", "chave", chave, "nProt", nProt ...).</summary>
        public static XmlElement Novo(string nome, params string[] atributos)
        {
            XmlElement e = Documento.CreateElement(nome);
            for (int i = 0; i + 1 < atributos.Length; i += 2) e.SetAttribute(atributos[i], atributos[i + 1] ?? "");
            Documento.DocumentElement.AppendChild(e);
            return e;
        }

        /// <summary>Guarda um trecho de XML como filho do registro.</summary>
        public static void Anexa(XmlElement registro, string xml)
        {
            XmlDocumentFragment f = Documento.CreateDocumentFragment();
            f.InnerXml = xml;
            registro.AppendChild(f);
        }

        public static XmlElement Um(string xpath)
        {
            return (XmlElement)Documento.DocumentElement.SelectSingleNode(xpath);
        }

        public static XmlNodeList Busca(string xpath)
        {
            return Documento.DocumentElement.SelectNodes(xpath);
        }
    }
}
