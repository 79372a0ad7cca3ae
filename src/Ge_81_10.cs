using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;

namespace nota
{
    /// <summary>
    /// DANFE de uma NF-e autorizada: Ge_81_10_Load monta o relatório com o XML da nota guardado em
    /// atividade_economica (situacao 8), a chave e o protocolo que o chamador informa; Ge_81_00 exporta
    /// o relatório em PDF.
    /// </summary>
    public class Ge_81_10 : Form
    {
        public string chave_acesso_ge_81 = "";
        public string protocolo_nfe_ge_81 = "";
        public int tipo_impressao = 0;
        public ReportClass report;
        private string formulario;

        public Ge_81_10(string formulario)
        {
            this.formulario = formulario;
            Name = "Ge_81_10";
            Text = "DANFE";
            Load += Ge_81_10_Load;
        }

        public void Ge_81_10_Load(object sender, EventArgs e)
        {
            // o número da nota está nas posições 25 a 33 da chave
            DataTable dt = new Mestre.classes.comandos_sql().RetornaDataSet("SELECT xml FROM atividade_economica WHERE empresa_id = @empresa AND nota = @nota AND situacao = 8",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("nota", Convert.ToInt32(chave_acesso_ge_81.Substring(25, 9)))).Tables[0];
            if (dt.Rows.Count == 0) throw new Exception("XML da nota " + chave_acesso_ge_81 + " não encontrado no banco de dados!");

            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(dt.Rows[0]["xml"].ToString()));
            report = new Danfe();
            report.SetDataSource(ds);
            report.SetParameterValue("chave_acesso", chave_acesso_ge_81);
            report.SetParameterValue("protocolo", protocolo_nfe_ge_81);
        }
    }
}
