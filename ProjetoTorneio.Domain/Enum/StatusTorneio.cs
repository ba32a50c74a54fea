namespace ProjetoTorneio.Domain.Enum
{
    /// <summary>
    /// The stage of a tournament; listings show it by name.
    /// </summary>
    public enum StatusTorneio
    {
        Aberto = 1,
        EmAndamento = 2,
        Encerrado = 3
    }
}
