namespace ProjetoTorneio.Common.Resources
{
    /// <summary>
    /// Messages shown to the user: validation errors and the bodies of successful writes.
    /// </summary>
    public static class Mensagens
    {
        public const string NomeInvalido = "Nome inválido !";
        public const string DescricaoInvalida = "Descrição inválida !";
        public const string ObjetoNulo = "Nenhum dado foi informado !";
        public const string NomeJaCadastrado = "Nome já cadastrado !";
        public const string EmailJaCadastrado = "E-mail já cadastrado !";
        public const string InclusaoOk = "Cadastro realizado com sucesso !";
        public const string AlteracaoOk = "Alteração realizada com sucesso !";
        public const string ExclusaoOk = "Exclusão realizada com sucesso !";
    }
}
