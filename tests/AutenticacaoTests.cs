/*
 * Checks login on a simulated computer outside the domain: accepted logins lock the credential
 * fields, hide the warning and show the lists with four locations, while a bad user or password
 * gives one warning and keeps the lists hidden.
 */
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorImpressoras.Tests
{
    [Collection("Computador")]
    public class AutenticacaoTests
    {
        /// <summary>
        /// The accounts file holds the plain login only with its domain suffix, so the first case
        /// passes only if the name reaches validation with that suffix added; the numeric login is
        /// stored as typed.
        /// </summary>
        [Theory]
        [InlineData("fulano.sicrano")]
        [InlineData("fulano.sicrano@dominio.example")]
        [InlineData("12345678900")]
        public void LoginValidoTravaCamposEMostraListas(string login)
        {
            using (Computador computador = new Computador(noDominio: false))
            {
                computador.Abra();

                Assert.Empty(computador.Entre(login, "senha123"));

                Assert.False(computador.Controle<TextBox>("edLogin").Enabled);
                Assert.False(computador.Controle<TextBox>("edSenha").Enabled);
                Assert.False(computador.Controle<Label>("lbAvisoAutenticacao").Visible);
                Assert.True(computador.Controle<SplitContainer>("splitContainer1").Visible);
                Assert.Equal(4, computador.Arvore().Count);
            }
        }

        /// <summary>
        /// One login has no account line and the other pairs a listed account with the wrong
        /// password; both must fail the same way.
        /// </summary>
        [Theory]
        [InlineData("Fulano", "senha123")]
        [InlineData("fulano.sicrano", "errada")]
        public void LoginInvalidoAvisaEMantemListasEscondidas(string login, string senha)
        {
            using (Computador computador = new Computador(noDominio: false))
            {
                computador.Abra();

                Assert.StartsWith("Aviso: Usuário informado inválido!", Assert.Single(computador.Entre(login, senha)));

                Assert.True(computador.Controle<TextBox>("edLogin").Enabled);
                Assert.False(computador.Controle<SplitContainer>("splitContainer1").Visible);
            }
        }
    }
}
