namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A user account. Ativo 0 is inactive; Tipo 1 is a gym manager and 2 an athlete.
    /// </summary>
    public class Usuario
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Senha { get; set; }
        public string Chave { get; set; }
        public int Ativo { get; set; }
        public int Tipo { get; set; }
    }
}
