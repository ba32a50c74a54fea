using System;
using System.Text.RegularExpressions;

namespace ProjetoTorneio.Common.Validation
{
    /// <summary>
    /// E-mail rule: a name, an @ and a domain with at least one dot, with no spaces; an empty
    /// address is not valid.
    /// </summary>
    public static class EmailAssertion
    {
        private static readonly Regex Formato = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public static void AssertIsValid(string email)
        {
            if (string.IsNullOrWhiteSpace(email) || !Formato.IsMatch(email))
                throw new Exception("E-mail inválido !");
        }
    }
}
