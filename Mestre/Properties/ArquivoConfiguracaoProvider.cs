using System;
using System.Configuration;
using System.Xml;

namespace Mestre.Properties
{
    /// <summary>
    /// Lê e grava as configurações de usuário na seção userSettings do arquivo .config do programa
    /// (o LocalFileSettingsProvider do Mono não lê os valores do App.config).
    /// </summary>
    public class ArquivoConfiguracaoProvider : SettingsProvider
    {
        public override string ApplicationName { get { return "Mestre"; } set { } }

        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            base.Initialize("ArquivoConfiguracaoProvider", config);
        }

        // o arquivo .config do programa (ou dos testes)
        public static Configuration Arquivo()
        {
            ExeConfigurationFileMap mapa = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(mapa, ConfigurationUserLevel.None);
        }

        private static ClientSettingsSection Secao(Configuration arquivo, SettingsContext context)
        {
            return (ClientSettingsSection)arquivo.GetSection("userSettings/" + context["GroupName"]);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            ClientSettingsSection secao = Secao(Arquivo(), context);
            SettingsPropertyValueCollection valores = new SettingsPropertyValueCollection();
            foreach (SettingsProperty p in collection)
            {
                SettingsPropertyValue valor = new SettingsPropertyValue(p);
                SettingElement elemento = secao == null ? null : secao.Settings.Get(p.Name);
                if (elemento != null)
                    valor.SerializedValue = elemento.Value.ValueXml.InnerText;
                valor.IsDirty = false;
                valores.Add(valor);
            }
            return valores;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            Configuration arquivo = Arquivo();
            ClientSettingsSection secao = Secao(arquivo, context);
            foreach (SettingsPropertyValue valor in collection)
            {
                SettingElement elemento = secao.Settings.Get(valor.Name);
                if (elemento == null)
                {
                    elemento = new SettingElement(valor.Name, SettingsSerializeAs.String);
                    elemento.Value.ValueXml = new XmlDocument().CreateElement("value");
                    secao.Settings.Add(elemento);
                }
                elemento.Value.ValueXml.InnerText = Convert.ToString(valor.SerializedValue);
            }
            arquivo.Save();
        }
    }
}
