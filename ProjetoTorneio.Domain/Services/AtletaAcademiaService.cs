/*
 * Service for AtletaAcademia links: it offers the inherited CRUD plus a lookup of the links for
 * one Academia, and both run on the constructor's repository.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace ProjetoTorneio.Domain.Services
{
    public class AtletaAcademiaService : ServiceBase<AtletaAcademia>, IAtletaAcademiaService
    {
        private readonly IAtletaAcademiaRepository _atletaacademiaRepository;

        public AtletaAcademiaService(IAtletaAcademiaRepository atletaacademiaRepository)
            : base(atletaacademiaRepository)
        {
            _atletaacademiaRepository = atletaacademiaRepository;
        }


        /// <summary>
        /// There is no active-only parameter here, so whether inactive links are included is left
        /// to the repository.
        /// </summary>
        public IEnumerable<AtletaAcademia> PesquisarPorAcademia(int codigoAcademia)
        {
            return _atletaacademiaRepository.PesquisarPorAcademia(codigoAcademia);
        }

    }
}
