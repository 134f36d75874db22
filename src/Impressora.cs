/*
 * Printer record shared by the catalog tree and the installed list. Two records count as the same
 * printer when Servidor and Nome match.
 */
using System;

namespace ConfiguradorImpressoras
{
    class Impressora
    {

        public string Nome { get; set; }
        public string Servidor { get; set; }
        public string Caminho { get; set; }

        public string Local { get; set; }

        public string Comentario { get; set; }

        public override string ToString()
        {
            return Nome + " [em " + Servidor + "]";
        }

        /// <summary>
        /// Ignores Caminho, Local and Comentario, and compares case-sensitively. GetHashCode hashes
        /// the same two fields, so equal objects get equal hashes.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Impressora)
            {
                Impressora outraImpressora = (Impressora)obj;
                return outraImpressora.Servidor.Equals(Servidor) && outraImpressora.Nome.Equals(Nome);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return (Servidor + "\\" + Nome).GetHashCode();
        }

    }
}
