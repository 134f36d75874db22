/*
 * Checks what the form does on opening. On a domain computer it shows the catalogue grouped by
 * location with no messages and no login. Outside the domain it asks for a login and hides the
 * lists. When the catalogue cannot be fetched it shows a single error that tells the user to
 * contact support.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorImpressoras.Tests
{
    [Collection("Computador")]
    public class InicioTests
    {
        [Fact]
        public void CatalogoAgrupadoPorLocalSemServidorDeFora()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                Assert.Empty(computador.Abra());

                // Only these four locations may appear, in this order, each with its printers, so
                // any other catalogue entry must be left out.
                Assert.Equal(new[]
                {
                    "ADMINISTRACAO: ADM-Samsung",
                    "BIBLIOTECA: BIB_HP01 - (Biblioteca, térreo)",
                    "LORVOZO: Recepcao",
                    "SALA12: SALA12.Colorida - (Colorida A3)",
                }, computador.Arvore());
            }
        }

        [Fact]
        public void FalhaAoBaixarCatalogoAvisaSuporte()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                // Points the proxy at a free port where nothing listens, so the catalogue download
                // fails to connect.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Computador.PortaLivre());

                List<string> mensagens = computador.Abra();

                Assert.StartsWith("Erro: Erro ao buscar as impressoras: ", mensagens.Single());
                Assert.Contains("Contate o suporte", mensagens.Single());
            }
        }

        [Fact]
        public void NoDominioMostraListasSemAutenticacao()
        {
            using (Computador computador = new Computador(noDominio: true))
            {
                computador.Abra();

                // The four locations appear at once, since a domain computer needs no login.
                Assert.Equal(4, computador.Arvore().Count);
                Assert.False(computador.Controle<GroupBox>("gbAutenticacao").Visible);
                Assert.False(computador.Controle<Label>("lbAvisoAutenticacao").Visible);
                Assert.True(computador.Controle<SplitContainer>("splitContainer1").Visible);
            }
        }

        [Fact]
        public void ForaDoDominioPedeAutenticacao()
        {
            using (Computador computador = new Computador(noDominio: false))
            {
                computador.Abra();

                Assert.True(computador.Controle<GroupBox>("gbAutenticacao").Visible);
                Assert.True(computador.Controle<Label>("lbAvisoAutenticacao").Visible);
                Assert.False(computador.Controle<SplitContainer>("splitContainer1").Visible);
            }
        }
    }
}
