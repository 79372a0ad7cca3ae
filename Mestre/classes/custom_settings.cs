using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Mestre.classes
{
    /// <summary>
    /// Configurações de uma tela na máquina do usuário: um arquivo XML por nome de form em
    /// (ApplicationData)/Mestre/configuracoes, com pares nome/valor gravados como texto.
    /// </summary>
    public class custom_settings
    {
        string arquivo;
        Dictionary<string, string> valores = new Dictionary<string, string>();

        public custom_settings(string formName)
        {
            string pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mestre", "configuracoes");
            arquivo = Path.Combine(pasta, formName + ".xml");
            if (!File.Exists(arquivo)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(arquivo);
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("propriedade"))
                valores[e.GetAttribute("nome")] = e.InnerText;
        }

        //valor gravado (texto: "True", "CONFIG_SAT" ...); uma propriedade nunca gravada lança exceção,
        //e a tela mantém o padrão do designer no seu catch
        public object RetornaPropriedade(string nome)
        {
            string valor;
            if (!valores.TryGetValue(nome, out valor))
                throw new KeyNotFoundException("Propriedade não configurada: " + nome);
            return valor;
        }

        //grava as propriedades (mantém as demais já gravadas)
        public void SalvarCofig(List<DictionaryEntry> campos)
        {
            foreach (DictionaryEntry c in campos)
                valores[c.Key.ToString()] = Convert.ToString(c.Value);
            XmlDocument doc = new XmlDocument();
            XmlElement raiz = doc.CreateElement("configuracao");
            doc.AppendChild(raiz);
            foreach (KeyValuePair<string, string> v in valores)
            {
                XmlElement e = doc.CreateElement("propriedade");
                e.SetAttribute("nome", v.Key);
                e.InnerText = v.Value;
                raiz.AppendChild(e);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            doc.Save(arquivo);
        }
    }
}
