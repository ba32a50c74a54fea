/*
 * Service for Classe entities: it offers the inherited CRUD plus a name search, each forwarded to
 * the constructor's repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class ClasseService : ServiceBase<Classe>, IClasseService
    {
        private readonly IClasseRepository _classeRepository;
    
        public ClasseService(IClasseRepository classeRepository)
            : base(classeRepository)
        {
            _classeRepository = classeRepository;
      }
        /// <summary>
        /// The name is passed through untouched; the matching rules belong to the repository.
        /// </summary>
        public IEnumerable<Classe> PesquisarNome(string nome)
        {
            return _classeRepository.PesquisarNome(nome);
        }
    }
}
