// Stand-in for Windows' WMI (System.Management), used where the program runs off Windows:
// it answers "SELECT * from Win32_Printer" from the simulated computer's folder named by the
// environment variable STUB_COMPUTER, where the winspool stand-in (windows.c) keeps the
// printers, one name a line, in the file "printers", and the default printer in "default".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string consulta;

        public ManagementObjectSearcher(string queryString)
        {
            consulta = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (!consulta.EndsWith("Win32_Printer", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only Win32_Printer is simulated: " + consulta);

            string pasta = Environment.GetEnvironmentVariable("STUB_COMPUTER");
            string arquivoPadrao = Path.Combine(pasta, "default");
            string padrao = File.Exists(arquivoPadrao) ? File.ReadAllText(arquivoPadrao).Trim() : "";
            string arquivo = Path.Combine(pasta, "printers");
            IEnumerable<string> nomes = File.Exists(arquivo) ? File.ReadAllLines(arquivo) : new string[0];

            ManagementObjectCollection impressoras = new ManagementObjectCollection();
            impressoras.AddRange(nomes.Where(nome => nome != "").Select(nome => new ManagementObject(new Dictionary<string, object>
            {
                { "Name", nome },
                { "Network", nome.StartsWith(@"\\") },
                { "Default", nome == padrao },
                { "Status", "Unknown" },
            })));
            return impressoras;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> propriedades;

        public ManagementObject(Dictionary<string, object> properties)
        {
            propriedades = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return propriedades[propertyName];
        }
    }
}
