/*
 * Window that lets a user add printers from a downloaded catalog to this computer, or remove them.
 * The constructor fills listagemImpressoras from a JSON list keyed by UNC path, then checks domain
 * membership: a joined machine shows the lists at once, and any other must first validate the
 * typed login against the domain. atualizaListagem draws the catalog as a tree grouped by a
 * location taken from each printer name, while ListeImpressorasLocais reads installed network
 * printers through WMI. Install and remove lock the panel, act through PrinterSettings, then
 * reread the installed list that ImpressoraJaInstalada checks against.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;
using System.DirectoryServices.AccountManagement;
using System.Diagnostics;
using System.DirectoryServices.ActiveDirectory;
using System.Reflection;
using System.IO;

namespace ConfiguradorImpressoras
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Catalog of printers offered for install, keyed by Caminho ("\\server\name"). It is
        /// filled once in the constructor and after that only read by atualizaListagem. A repeated
        /// path makes Dictionary.Add throw, which CarregueImpressoras handles as a load failure.
        /// </summary>
        private Dictionary<string, Impressora> listagemImpressoras = new Dictionary<string, Impressora>();
        private string samaAccount = "";

        public Form1()
        {
            InitializeComponent();
            // The catalog must load before AjusteDominio, because on a domain machine that method
            // builds the tree from listagemImpressoras straight away.
            CarregueImpressoras();
            AjusteDominio();
        }

        private void AjusteDominio()
        {
            if (NoDominio())
            {
                splitContainer1.Visible = true;

                // A domain machine skips authentication. The status label takes the login box's
                // place, and the split panel moves up and grows by the box's height. With the
                // designer sizes, Top becomes 97 + 17 + 5 = 119 and Height becomes 320 + 76 = 396.
                lbAvisoAutenticacao.Visible = false;
                lbAlteracoes.Top = gbAutenticacao.Top;
                splitContainer1.Top = gbAutenticacao.Top + lbAlteracoes.Height + 5;
                gbAutenticacao.Visible = false;
                splitContainer1.Height += gbAutenticacao.Height;
                ListeImpressorasLocais();
                // An empty filter lists every catalog printer, with groups left collapsed.
                atualizaListagem("");
            } else
            {
                // Outside a domain the lists stay hidden until btnListar_Click validates a login.
                // BringToFront keeps the warning above the hidden panel.
                lbAvisoAutenticacao.Visible = true;
                splitContainer1.Visible = false;
                lbAvisoAutenticacao.BringToFront();
            }
        }

        private void CarregueImpressoras()
        {
            try
            {
                // The JSON is read as an array of rows [server, name, comment]. Any other shape
                // fails a cast and lands in the catch below.
                TinyJson.ArrayValue impressoras = (TinyJson.ArrayValue)TinyJson.Json.Parse(new System.Net.WebClient().DownloadString("http://impressoras.example/json.php"));
                foreach (TinyJson.ArrayValue linha in impressoras.Value)
                {
                    string impServidor = (string)linha[0];

                    // Rows whose server is not in Constantes.IPS_SERVIDORES are dropped.
                    if (!Constantes.IPS_SERVIDORES.Contains(impServidor))
                        continue;


                    Impressora imp = new Impressora();
                    imp.Servidor = impServidor;
                    imp.Nome = (string)linha[1];
                    // Builds the UNC path: server "srv1" and name "ABC_HP01" give
                    // "\\srv1\ABC_HP01". This is also the dictionary key and the path handed to
                    // PrinterSettings on install.
                    imp.Caminho = "\\\\" + imp.Servidor + "\\" + imp.Nome;
                    imp.Local = localImpressora(imp.Nome);
                    imp.Comentario = (string)linha[2];

                    listagemImpressoras.Add(imp.Caminho, imp);

                }
            }
            catch (Exception e)
            {
                // Any failure (download, parsing, cast or duplicate key) is reported. The form is
                // then set to close as soon as it loads, since the constructor runs before the
                // Load event.
                AviseErroSuporte("Erro ao buscar as impressoras: " + e.Message);
                Load += delegate { Close(); };
            }
        }

        /// <summary>
        /// Rebuilds the catalog tree filtered by texto, which must already be upper case because it
        /// is matched against upper-cased Nome and Comentario; every caller passes Text.ToUpper().
        /// Each printer goes under a top-level node keyed and labelled by its Local, created on
        /// first use. Printer nodes carry the Impressora in Tag and group nodes carry none, which
        /// btnInstalarImpressora_Click relies on.
        /// </summary>
        private void atualizaListagem(string texto)
        {
            // BeginUpdate and EndUpdate hold off redrawing while the whole tree is cleared and
            // refilled.
            listaImpressoras.BeginUpdate();
            listaImpressoras.Nodes.Clear();

            bool textoVazio = String.IsNullOrEmpty(texto);

            foreach (string local in listagemImpressoras.Keys)
            {
                Impressora imp = listagemImpressoras[local];

                if (textoVazio || imp.Nome.ToUpper().Contains(texto) || imp.Comentario.ToUpper().Contains(texto))
                {
                    // Nodes[key] returns null when no group with that key exists yet.
                    TreeNode node = listaImpressoras.Nodes[imp.Local];
                    if (node == null)
                    {
                        node = listaImpressoras.Nodes.Add(imp.Local, imp.Local);
                    }

                    // The label is the name, plus " - (comment)" only when a comment is present,
                    // e.g. "ABC_HP01 - (2nd floor)".
                    TreeNode impNode = node.Nodes.Add(imp.Nome + (imp.Comentario.Equals("")? "" : " - (" + imp.Comentario + ")") );
                    impNode.Tag = imp;
                }
            }

            listaImpressoras.Sort();
            // Groups are expanded only while filtering, so matches are visible right away.
            if (!textoVazio)
            {
                listaImpressoras.ExpandAll();
            }
            listaImpressoras.EndUpdate();

          
        }

        /// <summary>
        /// Derives the group name from the part of the printer name before the first '_', '.' or
        /// '-', translated through Constantes.mapaNomesImpressoras() when that prefix is a key. For
        /// example, "ABC_HP01" gives "ABC" or its mapped value. A name with none of those
        /// separators, such as "HP01", goes into the fixed group "LORVOZO".
        /// </summary>
        private string localImpressora(string nome)
        {
           

            string[] split = nome.Split(new[] { '_', '.', '-' });
            if (split.Length == 1)
            {
                return "LORVOZO";
            }

            if (Constantes.mapaNomesImpressoras().ContainsKey(split[0]))
            {
                return Constantes.mapaNomesImpressoras()[split[0]];
            }
            else
            {
                return split[0];
            }
        }

        private void btnListar_Click(object sender, EventArgs e)
        {

           // A valid login locks the credential fields and the button, so authentication happens
           // once per session. The typed login and password stay in the fields, and
           // AjusteCredenciais reads them again when installing.
           if (ValideLogin())
            {
                edSenha.Enabled = false;
                edLogin.Enabled = false;
                ListeImpressorasLocais();
                // Applies any search text typed before authenticating.
                atualizaListagem(edPesquisa.Text.ToUpper());               
                splitContainer1.Visible = true;
                lbAvisoAutenticacao.Visible = false;
                btnListar.Enabled = false;
                try
                {
                    // Focus errors are ignored; they only affect where the cursor lands.
                    edPesquisa.Focus();
                } catch { }

            }
            else
            {
                MessageBox.Show("Usuário informado inválido! Deve ser seu CPF ou idLORVOZO (ex: fulano.sicrano@dominio.example ou apenas fulano.sicrano), sempre em letras minúsculas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool ValideLogin()
        {
            string login = edLogin.Text;

            string regexLORVOZOMail = @"([a-z]+\.[a-z\.]+\@dominio.example)";
            string regexProfessores = @"([a-z]+\.[a-z\.]+)";
            string regexCaptive = @"([0-9]+)";

            if (!Regex.IsMatch(login, regexCaptive) && !Regex.IsMatch(login, regexLORVOZOMail))
            {
                if (Regex.IsMatch(login, regexProfessores))
                {
                    login = LoginCompleto(login);
                }
                else
                {
                    return false;
                }
            }


            using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, "dominio.example"))
            {
                return pc.ValidateCredentials(login, edSenha.Text);

            }
        }

        private string LoginCompleto(String login)
        {

            if (login.Contains("@"))
                return login;

            return login + "@dominio.example";
        }

        /// <summary>
        /// Refills the installed list with network printers whose first path segment is a known
        /// print server. The list is cleared first, so calls after an install or removal replace
        /// its contents rather than append to them. Items are Impressora objects shown through
        /// ToString, with Local and Comentario left unset.
        /// </summary>
        private void ListeImpressorasLocais()
        {
            try
            {

                lbImpressorasLocais.Items.Clear();
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * from Win32_Printer"))
                using (ManagementObjectCollection impressorasInstaladas = searcher.Get())
                foreach (ManagementObject printer in impressorasInstaladas)
                {
                    // For a network printer, Win32_Printer's Name is its UNC path, e.g.
                    // "\\SRV01\ABC_HP01".
                    string strDeviceID = (string)printer.GetPropertyValue("Name");

                    bool boolLocalPrinterIsShared = (bool)printer.GetPropertyValue("Network");

                    if (boolLocalPrinterIsShared && impressoraCorporativa(strDeviceID)){
                        string[] separators = { @"\" };
                        // RemoveEmptyEntries drops the empty pieces before the leading
                        // backslashes, so "\\SRV01\ABC_HP01" splits into ["SRV01", "ABC_HP01"]:
                        // the server comes first and the printer name last.
                        string[] split = strDeviceID.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        Impressora imp = new Impressora();
                        imp.Caminho = strDeviceID;
                        imp.Nome = split[split.Length - 1];
                        imp.Servidor = split[0];
                        lbImpressorasLocais.Items.Add(imp);


                    }

                }
               
            }
            catch (Exception e)
            {
                // Errors are reported but not rethrown, which leaves the list empty or partly
                // filled.
                AviseErroSuporte("Erro ao listar as impressoras instaladas: " + e.Message);
            }

        }

        /// <summary>
        /// True when the first path segment, upper-cased, is in Constantes.ServidoresImpressao().
        /// An empty name leaves the split empty; the resulting index error is swallowed and the
        /// printer counts as not corporate.
        /// </summary>
        private bool impressoraCorporativa(String nome)
        {
            try
            {
                string[] separators = { @"\" };
                string[] split = nome.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                if (Constantes.ServidoresImpressao().Contains(split[0].ToUpper()))
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            return false;
        }

        private void btnRemoverImpressora_Click(object sender, EventArgs e)
        {

            if (lbImpressorasLocais.SelectedItem == null)
            {
                MessageBox.Show("Escolha uma impressora para remover!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Confirma a remoção da impressora " + lbImpressorasLocais.SelectedItem.ToString() + "?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // Refresh repaints before the blocking removal, so TravaTela's progress label
                    // is actually seen while the UI thread is busy. The finally restores the panel
                    // even if a step throws.
                    TravaTela();
                    this.Refresh();
                        RemovaImpressoraSelecionada();
                        // The rereading removes the deleted printer from the list and keeps later
                        // duplicate checks current.
                        ListeImpressorasLocais();
                }
                finally
                {
                    LiberaTela();
                }
            }

        }

        /// <summary>
        /// Deletes the connection at the selected item's UNC path. Failures are shown to the user
        /// and swallowed, so the caller still refreshes the list.
        /// </summary>
        private void RemovaImpressoraSelecionada()
        {
            try
            {
                TravaTela();
                PrinterSettings.DeletePrinter(((Impressora)lbImpressorasLocais.SelectedItem).Caminho);
            }
            catch (Exception e)
            {
                AviseErroSuporte("Erro ao remover a impressora: " + e.Message);
            }
            finally
            {
                LiberaTela();
            }
        }


        /// <summary>
        /// Disables the whole lists panel and shows the progress label; LiberaTela undoes both.
        /// </summary>
        void TravaTela()
        {
            splitContainer1.Enabled = false;
            lbAlteracoes.Visible = true;
        }

        void LiberaTela()
        {
            splitContainer1.Enabled = true;
            lbAlteracoes.Visible = false;
        }

        /// <summary>
        /// True when this computer belongs to a domain. Domain.GetComputerDomain throws on a
        /// machine outside any domain, and that or any other error leaves the name empty, giving
        /// false.
        /// </summary>
        private bool NoDominio()
        {
            string domainName = string.Empty;
            try
            {
                domainName = Domain.GetComputerDomain().Name;
            }
            catch { }
            return !String.IsNullOrEmpty(domainName);
        }

        /// <summary>
        /// Filters again on every edit, upper-cased to suit atualizaListagem's case-insensitive
        /// comparison.
        /// </summary>
        private void edPesquisa_TextChanged(object sender, EventArgs e)
        {
            atualizaListagem(edPesquisa.Text.ToUpper());
        }

        private void btnInstalarImpressora_Click(object sender, EventArgs e)
        {
            // Group nodes have no Tag, so only a printer node can be installed.
            if (listaImpressoras.SelectedNode == null || listaImpressoras.SelectedNode.Tag == null)
            {
                MessageBox.Show("Escolha uma impressora para instalar!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Impressora impInstalar = (Impressora)listaImpressoras.SelectedNode.Tag;

            // Compares against the installed list, so that list must be current; every install and
            // removal rereads it.
            if (ImpressoraJaInstalada(impInstalar))
            {
                MessageBox.Show("Impressora já instalada! Remova antes de instalá-la novamente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Confirma a instalação da impressora " + impInstalar.Nome + "?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                try
                {
                    // Same lock-and-finally pattern as removal. It then rereads the installed
                    // printers so the new one appears.
                    TravaTela();
                    InstaleImpressora(impInstalar);
                    ListeImpressorasLocais();
                }
                finally
                {
                    LiberaTela();
                }
            }
        }

        /// <summary>
        /// Relies on Impressora.Equals, which compares Servidor and Nome case-sensitively. A
        /// catalog server spelled differently from the server in the installed path therefore does
        /// not count as a match.
        /// </summary>
        private bool ImpressoraJaInstalada(Impressora impInstalar)
        {
            foreach (Impressora impInstalada in lbImpressorasLocais.Items)
            {
                if (impInstalada.Equals(impInstalar))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Outside a domain, the typed credentials are first stored for the printer's server, and
        /// if that fails the printer is not added. After a successful add, the printer is also made
        /// the default. Both failure paths end at the message carrying PrinterSettings.LastError().
        /// </summary>
        private void InstaleImpressora(Impressora imp)
        {

            bool sucessoUsuario = true;
            if (!NoDominio())
            {     
                  sucessoUsuario = AjusteCredenciais(imp);  
            }
            if (sucessoUsuario && PrinterSettings.AddPrinter(imp.Caminho))
            {
                PrinterSettings.SetDefaultPrinter(imp.Caminho);
                MessageBox.Show("Impressora instalada com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AviseErroSuporte("Erro ao instalar impressora: " + PrinterSettings.LastError());
        }

        /// <summary>
        /// Shows erro followed by fixed support-contact text in an error box.
        /// </summary>
        private void AviseErroSuporte(string erro)
        {
            MessageBox.Show(erro + "\n\nContate o suporte da SyviTo através do site http://atendimento.example ou pelo ramal 1234", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Stores the completed login and the typed password under the server name. Returns false,
        /// after telling the user, if storing throws.
        /// </summary>
        private bool AjusteCredenciais(Impressora imp)
        {
            try
            {
               CredentialManager.WriteCredential(imp.Servidor, LoginCompleto(edLogin.Text), edSenha.Text);
               return true;
            }
            catch (Exception e)
            {
                AviseErroSuporte("Erro ao adicionar as credenciais de acesso: " + e.Message);
                return false;
            }
        }


        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the login field moves to the password field.
        /// </summary>
        private void edLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                edSenha.Focus();
            }
        }

        private void edSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the password field runs the same path as clicking the search button.
                btnListar_Click(this, e);
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

          private string[] getOutput(string cmd, string parametros)
        {
            
                using (Process p = new Process
                {
                    StartInfo =
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    FileName = cmd,
                    Arguments = parametros
                }
                })
                {
                p.Start();

                string output = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                return output.Split('\n');
                }
           
        }


          private void generatePPDs()
          {
                Assembly asm = Assembly.GetExecutingAssembly();
                string resourceName = "ConfiguradorImpressoras.ppd.Samsung-M4370_5370.ppd";

                using (Stream resource = asm.GetManifestResourceStream(resourceName))
                using (Stream file = File.Create(@"/tmp/Samsung-M4370_5370.ppd"))
                {
                    resource.CopyTo(file);

                    file.Close();
                      resource.Close();
               }
               
                resourceName = "ConfiguradorImpressoras.ppd.Generic-PCL_6.ppd";
                  using (Stream resource = asm.GetManifestResourceStream(resourceName))
                  using (Stream file = File.Create(@"/tmp/Generic-PCL_6.ppd"))
                  {
                      resource.CopyTo(file);

                      file.Close();
                       resource.Close();
                  }


                 resourceName = "ConfiguradorImpressoras.ppd.Samsung-X7600-Postscript-Samsung.ppd";
                  using (Stream resource = asm.GetManifestResourceStream(resourceName))
                  using (Stream file = File.Create(@"/tmp/Samsung-X7600-Postscript-Samsung.ppd"))
                  {
                      resource.CopyTo(file);

                      file.Close();
                       resource.Close();
               }
                 
            
          }

        private void edPesquisa_Enter(object sender, EventArgs e)
        {
            
            // The hint stays for 4000 ms each time the search field gains focus.
            toolTipPesquisa.Show("Digite aqui o nome da impressora que deseja instalar", edPesquisa, 4000);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The warning is hidden only while the lists are shown, so only then is there a search
            // field to focus.
            if (lbAvisoAutenticacao.Visible == false)
            {
               try
                {
                    edPesquisa.Focus();   
                }
               catch { }
         }
        }

        private void edPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter applies the filter again; TextChanged already does this on each edit.
                atualizaListagem(edPesquisa.Text.ToUpper());
    
            }
        }
    }
}
