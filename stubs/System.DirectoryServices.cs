// Stand-in for Active Directory (System.DirectoryServices.AccountManagement and
// System.DirectoryServices.ActiveDirectory), used where the program runs off Windows. It reads
// the simulated computer's folder named by the environment variable STUB_COMPUTER: the file
// "domain" holds the name of the computer's domain (no file: not in a domain), and the file
// "accounts" the domain's accounts, one "login<TAB>password" a line.
using System;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType, string name)
        {
        }

        public bool ValidateCredentials(string userName, string password)
        {
            string contas = Path.Combine(Environment.GetEnvironmentVariable("STUB_COMPUTER"), "accounts");
            return File.Exists(contas) && File.ReadAllLines(contas).Contains(userName + "\t" + password);
        }

        public void Dispose()
        {
        }
    }
}

namespace System.DirectoryServices.ActiveDirectory
{
    public class Domain
    {
        private Domain(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static Domain GetComputerDomain()
        {
            string arquivo = Path.Combine(Environment.GetEnvironmentVariable("STUB_COMPUTER"), "domain");
            if (!File.Exists(arquivo))
                throw new InvalidOperationException("This computer is not in a domain.");
            return new Domain(File.ReadAllText(arquivo).Trim());
        }
    }
}
