/*
 * Fixed values: two print server addresses, a map from three-letter codes to full location names,
 * and the server host names followed by the same two addresses.
 */
using System;
using System.Collections.Generic;

namespace ConfiguradorImpressoras
{
    class Constantes
    {
        public static readonly string[] IPS_SERVIDORES = { "192.0.2.10", "192.0.2.11" };

        /// <summary>
        /// Builds a new dictionary on each call, so a caller may change it without affecting other
        /// callers.
        /// </summary>
        public static Dictionary<string, string> mapaNomesImpressoras()
        {
            Dictionary<string, string> mapa = new Dictionary<string, string>();
            mapa.Add("ADM", "ADMINISTRACAO");
            mapa.Add("BIB", "BIBLIOTECA");
            mapa.Add("LAB", "LABORATORIOS");
            return mapa;
        }

        public static string[] ServidoresImpressao()
        {
            return new string[] { "IMPRESSAO01", "IMPRESSAO02", "192.0.2.10", "192.0.2.11" };
        }
    }
}
