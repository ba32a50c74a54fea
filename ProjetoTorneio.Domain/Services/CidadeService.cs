/*
 * Service for Cidade entities: it offers the inherited CRUD plus lookups by state and by name, all
 * answered by the repository passed to the constructor.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class CidadeService : ServiceBase<Cidade>, ICidadeService
    {
        private readonly ICidadeRepository _cidadeRepository;
    
        public CidadeService(ICidadeRepository cidadeRepository)
            : base(cidadeRepository)
        {
            _cidadeRepository = cidadeRepository;
      }
        /// <summary>
        /// estadoId is nullable and passed on unchanged, so what a null value returns is left to
        /// the repository.
        /// </summary>
        public IEnumerable<Cidade> PesquisarPorEstado(int? estadoId)
        {
            return _cidadeRepository.PesquisarPorEstado(estadoId);
        }
        public IEnumerable<Cidade> PesquisarPorNome(string nome)
        {
            return _cidadeRepository.PesquisarPorNome(nome);
        }
    }
}
