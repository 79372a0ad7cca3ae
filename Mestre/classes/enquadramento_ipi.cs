using System.Collections.Generic;
using System.Data;

namespace Mestre.classes
{
    /// <summary>
    /// Códigos de enquadramento legal do IPI (cEnq da NF-e), da tabela enquadramento_ipi.
    /// </summary>
    public class enquadramento_ipi
    {
        public List<string> MontaEnquadramento()
        {
            List<string> codigos = new List<string>();
            foreach (DataRow dr in new comandos_sql().RetornaDataSet("SELECT codigo FROM enquadramento_ipi ORDER BY codigo").Tables[0].Rows)
                codigos.Add(dr["codigo"].ToString());
            return codigos;
        }
    }
}
