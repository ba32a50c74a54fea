/*
 * Handles Atleta records: a uniqueness check on identity and deletions. The batch delete also
 * removes each athlete's user through the injected user repository, after the athletes themselves.
 */
using ProjetoTorneio.Domain.Entities;
using ProjetoTorneio.Domain.Interfaces.Repositories;
using ProjetoTorneio.Infra.Data.Context;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ProjetoTorneio.Infra.Data.Repositories
{
    public class AtletaRepository : RepositoryBase<Atleta>, IAtletaRepository
    {
        private readonly IUsuarioRepository _usuarioRepository;

        public AtletaRepository(IUnitOfWork Db, IUsuarioRepository usuarioRepository)
            : base(Db)
        {
            _usuarioRepository = usuarioRepository;
        }

        public bool IdentidadeExiste(int identidade, int idatleta)
        {
            // True when any other athlete has this identity: if 123 belongs to athlete 7, idatleta
            // 7 gives false and idatleta 8 gives true.
            return dbSet.Where(a => a.Identidade == identidade && a.Id != idatleta).Count() > 0;
        }


        public override void Excluir(Atleta obj)
        {
            obj.Cidade = null;
            base.Excluir(obj);
        }

        public override void Excluir(IEnumerable<Atleta> objs)
        {
            // Users are collected before the athletes are deleted and are removed only after that
            // delete.
            List<Usuario> usuarios = new List<Usuario>();
            foreach (var item in objs)
            {
                usuarios.Add(item.Usuario);
            }

            base.Excluir(objs);

            _usuarioRepository.Excluir(usuarios);

        }


    }
}
