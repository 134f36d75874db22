/*
 * Checks that typing in the search box filters the tree case-insensitively by a printer's name or
 * comment, leaving one location expanded.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorImpressoras.Tests
{
    [Collection("Computador")]
    public class PesquisaTests
    {
        [Theory]
        [InlineData("bib", "BIBLIOTECA: BIB_HP01 - (Biblioteca, térreo)")]
        [InlineData("colorida a3", "SALA12: SALA12.Colorida - (Colorida A3)")]
        public void PesquisaPorNomeOuComentarioFiltraEExpande(string texto, string encontrada)
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                computador.Abra();

                // Setting Text alone triggers the filter; no button is clicked.
                computador.Controle<TextBox>("edPesquisa").Text = texto;

                Assert.Equal(new[] { encontrada }, computador.Arvore());
                Assert.True(computador.Controle<TreeView>("listaImpressoras").Nodes.Cast<TreeNode>().Single().IsExpanded);
            }
        }
    }
}
