/*
 * Drives install and remove on a simulated computer. Each test checks the form's messages, in
 * order, and the files left in the simulated computer's folder by the printer and credential
 * calls: credentials, printers and default. A test that needs printers already installed seeds the
 * printers file before it opens the form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorImpressoras.Tests
{
    [Collection("Computador")]
    public class InstalacaoTests
    {
        /// <summary>
        /// The library printer's path on the first server address; the tests expect the form to
        /// build exactly this path.
        /// </summary>
        private const string Bib = @"\\192.0.2.10\BIB_HP01";

        private static void Selecione(Computador computador, string texto)
        {
            TreeView arvore = computador.Controle<TreeView>("listaImpressoras");
            // Flattens the tree into each location followed by its printers, so a prefix can pick
            // either kind of node; Single throws if the prefix matches none or several.
            arvore.SelectedNode = arvore.Nodes.Cast<TreeNode>().SelectMany(local => local.Nodes.Cast<TreeNode>().Prepend(local)).Single(node => node.Text.StartsWith(texto));
        }

        [Fact]
        public void ListaSoImpressorasDeRedeDosServidoresDaEmpresa()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                // Seeds a share on a listed address, a name that is not a network path, a share on
                // an address outside the server lists, and one named by lower-case host; only the
                // first and last may be listed.
                File.WriteAllLines(Path.Combine(computador.Pasta, "printers"), new[] { Bib, "PDF", @"\\198.51.100.7\ADM_Externa", @"\\impressao01\LAB_01" });

                computador.Abra();

                // Entries read "share [em host]", with the host kept exactly as written in the
                // path.
                Assert.Equal(new[] { "BIB_HP01 [em 192.0.2.10]", "LAB_01 [em impressao01]" }, computador.Instaladas());
            }
        }

        [Fact]
        public void InstalaForaDoDominioComCredenciaisETornaPadrao()
        {
            using (Computador computador = new Computador(noDominio: false))
            {
                computador.Abra();
                computador.Entre("fulano.sicrano", "senha123");
                Selecione(computador, "BIB_HP01");

                Assert.Equal(new[] { "Aviso: Confirma a instalação da impressora BIB_HP01?", "Informação: Impressora instalada com sucesso!" }, computador.Clique("btnInstalarImpressora"));

                // Outside the domain, the login is saved with its domain suffix as a credential
                // for the server address.
                Assert.Equal(new[] { "192.0.2.10\tfulano.sicrano@dominio.example" }, computador.Leia("credentials"));
                Assert.Equal(new[] { Bib }, computador.Leia("printers"));
                Assert.Equal(new[] { Bib }, computador.Leia("default"));
                Assert.Equal(new[] { "BIB_HP01 [em 192.0.2.10]" }, computador.Instaladas());
                // The list entry and the selected tree node's Tag must compare equal through the
                // hash set, so both hold the same printer value.
                Assert.Contains(computador.Controle<ListBox>("lbImpressorasLocais").Items[0], new HashSet<object> { computador.Controle<TreeView>("listaImpressoras").SelectedNode.Tag });
                // A second install of the same printer is refused with one warning and no
                // confirmation.
                Assert.StartsWith("Aviso: Impressora já instalada!", Assert.Single(computador.Clique("btnInstalarImpressora")));
            }
        }

        [Fact]
        public void InstalaNoDominioSemCredenciais()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                computador.Abra();
                Selecione(computador, "Recepcao");

                Assert.Equal("Informação: Impressora instalada com sucesso!", computador.Clique("btnInstalarImpressora").Last());

                // Inside the domain no credential is written.
                Assert.Empty(computador.Leia("credentials"));
                Assert.Equal(new[] { "Recepcao [em 192.0.2.11]" }, computador.Instaladas());
            }
        }

        [Fact]
        public void InstalarSemImpressoraEscolhidaAvisa()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                computador.Abra();
                computador.Controle<TreeView>("listaImpressoras").SelectedNode = null;
                Assert.Equal(new[] { "Aviso: Escolha uma impressora para instalar!" }, computador.Clique("btnInstalarImpressora"));

                // A location node is not a printer, so it gets the same warning and the printers
                // file stays empty.
                Selecione(computador, "BIBLIOTECA");
                Assert.Equal(new[] { "Aviso: Escolha uma impressora para instalar!" }, computador.Clique("btnInstalarImpressora"));
                Assert.Empty(computador.Leia("printers"));
            }
        }

        [Fact]
        public void RemoveImpressoraEscolhida()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                File.WriteAllLines(Path.Combine(computador.Pasta, "printers"), new[] { Bib });
                computador.Abra();
                ListBox instaladas = computador.Controle<ListBox>("lbImpressorasLocais");
                Assert.Equal(new[] { "Aviso: Escolha uma impressora para remover!" }, computador.Clique("btnRemoverImpressora"));

                instaladas.SelectedIndex = 0;
                // Removal asks one confirmation and, answered Yes, shows no success message.
                Assert.Equal(new[] { "Atenção: Confirma a remoção da impressora BIB_HP01 [em 192.0.2.10]?" }, computador.Clique("btnRemoverImpressora"));

                Assert.Empty(computador.Leia("printers"));
                Assert.Empty(computador.Instaladas());
            }
        }

        [Fact]
        public void RemoverImpressoraJaDesconectadaAvisaErro()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                File.WriteAllLines(Path.Combine(computador.Pasta, "printers"), new[] { Bib });
                computador.Abra();
                // Deleting the file after the form loaded keeps the list entry while the
                // connection is gone, so the disconnect fails and its error text ends the message.
                File.Delete(Path.Combine(computador.Pasta, "printers"));
                computador.Controle<ListBox>("lbImpressorasLocais").SelectedIndex = 0;

                Assert.StartsWith("Erro: Erro ao remover a impressora: Invalid printer name", computador.Clique("btnRemoverImpressora").Last());
            }
        }
    }
}
