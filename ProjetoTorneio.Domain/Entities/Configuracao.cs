/*
 * Holds the settings for outgoing e-mail: an on/off flag, the sender address, the SMTP host, an
 * optional port and the credentials that go with them.
 */
using System;

namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// The settings for sending e-mail.
    /// </summary>
    public class Configuracao
    {
        public int Id { get; set; }
        public bool HabEnvioEmail { get; set; }
        public string Email { get; set; }
        public string Smtp { get; set; }
        public Nullable<int> Porta { get; set; }
        public string SenhaEmail { get; set; }
        public string Dominio { get; set; }
        public string EmailChave { get; set; }
    }
}
