using System.Configuration;

namespace Mestre.Properties
{
    /// <summary>
    /// Configurações do programa (App.config): empresa, usuário, CNPJ e certificado da NF-e.
    /// </summary>
    [SettingsProvider(typeof(ArquivoConfiguracaoProvider))]
    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int SettingEmpresa { get { return (int)this["SettingEmpresa"]; } set { this["SettingEmpresa"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SettingUsuario { get { return (string)this["SettingUsuario"]; } set { this["SettingUsuario"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SettingCnpj { get { return (string)this["SettingCnpj"]; } set { this["SettingCnpj"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string certificado_nfe { get { return (string)this["certificado_nfe"]; } set { this["certificado_nfe"] = value; } }

        // Servidor substituto desta máquina (SEFAZ, prefeituras, serviço nacional de NFS-e): os clientes
        // trocam esquema e host dos endereços do código por este.
        [UserScopedSetting, DefaultSettingValue("")]
        public string servidor_substituto { get { return (string)this["servidor_substituto"]; } set { this["servidor_substituto"] = value; } }

        // String de conexão do PostgreSQL (connectionStrings do App.config). Lidas do arquivo do programa:
        // no Mono, o primeiro cliente SOAP (System.Web.Services) troca a configuração que o
        // ConfigurationManager devolve pela da máquina, sem as seções do programa.
        public string conexao { get { return ArquivoConfiguracaoProvider.Arquivo().ConnectionStrings.ConnectionStrings["Mestre.Properties.Settings.conexao"].ConnectionString; } }

        // Banco da contabilidade, que recebe uma cópia de cada NF-e autorizada (connectionStrings do App.config).
        public string contabilidade { get { return ArquivoConfiguracaoProvider.Arquivo().ConnectionStrings.ConnectionStrings["Mestre.Properties.Settings.contabilidade"].ConnectionString; } }
    }
}
