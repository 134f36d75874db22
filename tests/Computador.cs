/*
 * An xUnit collection fixture starts the catalogue server once on a free port. Each test then
 * builds a Computador, which makes a fresh temp folder, points STUB_COMPUTER at it, seeds the
 * accounts and optionally a domain, and routes web requests through that server as proxy. Tests
 * open Form1, drive it by control name and read back the folder's files, while Execute answers the
 * modal message boxes and collects their text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorImpressoras.Tests
{
    // The catalogue server stand-in, started once for all the tests, which share it in one collection.
    [CollectionDefinition("Computador")]
    public class Catalogo : ICollectionFixture<Catalogo>, IDisposable
    {
        /// <summary>
        /// Static so every Computador can point its proxy at the server; it is set before any test
        /// in the collection runs.
        /// </summary>
        public static int Porta;
        private readonly Process servidor;

        public Catalogo()
        {
            Porta = Computador.PortaLivre();
            servidor = Process.Start(new ProcessStartInfo("python3", "catalogo.py " + Porta) { WorkingDirectory = PastaStubs(), UseShellExecute = false });
            // Tries to connect every 100 ms; after the fiftieth failed try the filter stops
            // catching, so the SocketException ends the fixture after about five seconds.
            for (int tentativa = 0; ; tentativa++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Porta).Close();
                    return;
                }
                catch (SocketException) when (tentativa < 50)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            servidor.Kill();
        }

        private static string PastaStubs()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder to the first ancestor holding a stubs folder;
            // TrimEnd drops the trailing separator so that GetDirectoryName yields the parent.
            while (!Directory.Exists(Path.Combine(pasta, "stubs")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(pasta, "stubs");
        }
    }

    // One simulated computer a test: its own folder for the stand-ins of stubs/, the catalogue
    // server as its proxy, and Form1 as Program creates it, shown and driven through its controls.
    public class Computador : IDisposable
    {
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public Form1 Tela;

        public Computador(bool noDominio)
        {
            Directory.CreateDirectory(Pasta);
            // The variable is process-wide, which is why every test class joins the one
            // collection: its tests then run one after another.
            Environment.SetEnvironmentVariable("STUB_COMPUTER", Pasta);
            File.WriteAllText(Path.Combine(Pasta, "accounts"), "fulano.sicrano@dominio.example\tsenha123\n12345678900\tsenha123\n");
            if (noDominio)
                File.WriteAllText(Path.Combine(Pasta, "domain"), "dominio.example\n");
            // Also process-wide; a test may replace it after construction to make the catalogue
            // download fail.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Catalogo.Porta);
        }

        public List<string> Abra()
        {
            // The constructor runs inside Execute because message boxes may appear before the form
            // is shown.
            List<string> mensagens = Execute(() => Tela = new Form1());
            Tela.Show();
            Application.DoEvents();
            return mensagens;
        }

        public string[] Leia(string arquivo)
        {
            string caminho = Path.Combine(Pasta, arquivo);
            return File.Exists(caminho) ? File.ReadAllLines(caminho) : new string[0];
        }

        public List<string> Instaladas()
        {
            return Controle<ListBox>("lbImpressorasLocais").Items.Cast<object>().Select(imp => imp.ToString()).ToList();
        }

        public T Controle<T>(string nome) where T : Control
        {
            // Searches nested containers too; Single throws if the name is missing or repeated.
            return (T)Tela.Controls.Find(nome, true).Single();
        }

        public List<string> Clique(string botao)
        {
            return Execute(() => Controle<Button>(botao).PerformClick());
        }

        public List<string> Entre(string login, string senha)
        {
            Controle<TextBox>("edLogin").Text = login;
            Controle<TextBox>("edSenha").Text = senha;
            return Clique("btnListar");
        }

        public List<string> Arvore()
        {
            TreeView arvore = Controle<TreeView>("listaImpressoras");
            return arvore.Nodes.Cast<TreeNode>().Select(local => local.Text + ": " + string.Join(", ", local.Nodes.Cast<TreeNode>().Select(imp => imp.Text))).ToList();
        }

        // Runs acao, answering Yes to every message box that it shows; returns "caption: text" of each.
        private static List<string> Execute(Action acao)
        {
            List<string> mensagens = new List<string>();
            // A timer is needed because a message box blocks acao; its Tick still runs every 50 ms
            // inside the box's modal loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Form1 is left out so only the modal dialogs are answered; ToList takes a
                    // snapshot before any of them is answered.
                    foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f is Form1 == false && f.Modal).ToList())
                    {
                        // The text comes from a non-public field read by reflection, and the
                        // caption from the form's Text.
                        FieldInfo texto = caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        mensagens.Add(caixa.Text + ": " + texto.GetValue(caixa));
                        caixa.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                acao();
            }
            return mensagens;
        }

        public void Dispose()
        {
            if (Tela != null)
                Tela.Dispose();
            Directory.Delete(Pasta, true);
        }

        public static int PortaLivre()
        {
            // Port 0 lets the system pick an unused port; it is released at once, so the port is
            // only free, not reserved.
            TcpListener ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            int porta = ((IPEndPoint)ouvinte.LocalEndpoint).Port;
            ouvinte.Stop();
            return porta;
        }
    }
}
