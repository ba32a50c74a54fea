using ProjetoTattoo.Common.Validation;
using ProjetoTorneio.Common.Resources;
using System;
using System.Collections.Generic;

// classe que contem as propriedades do modelo dominio e os metodores de validação
namespace ProjetoTorneio.Domain.Entities
{
    /// <summary>
    /// A category defined by age and weight ranges, a class and a division. A bound of 0 means no
    /// bound on that side.
    /// </summary>
    public class Categoria
    {
        public Categoria()
        {
            this.CategoriasTorneio = new List<CategoriaTorneio>();
        }
        public int Id { get; set; }
        public string Descricao { get; set; }
        public Nullable<int> IdadeInicial { get; set; }
        public Nullable<int> IdadeFinal { get; set; }
        public Nullable<int> ClasseId { get; set; }
        public Nullable<int> DivisaoId { get; set; }
        public Nullable<decimal> PesoInicial { get; set; }
        public Nullable<decimal> PesoFinal { get; set; }
        public virtual Classe Classe { get; set; }
        public virtual Divisao Divisao { get; set; }
        public virtual ICollection<CategoriaTorneio> CategoriasTorneio { get; set; }


        /// <summary>
        /// This method writes 0 into any null range field, so it changes the entity as well as
        /// checking it.
        /// </summary>
        public void Validar()
        { 
            //Remove os campos que tem o valor nulo e substitui pelo zero
            IdadeInicial = IdadeInicial ?? 0;
            IdadeFinal = IdadeFinal ?? 0;
            PesoInicial = PesoInicial ?? 0;
            PesoFinal = PesoFinal ?? 0;

            //Validação: caso esteja nulo ou vazio chama exception
            if (IdadeInicial == 0 && IdadeFinal == 0)
                throw new Exception("Nenhuma idade foi informada !");

            // At least one bound is needed for age and one for weight. For example, weights 0 to 0
            // are rejected, and 0 to 70 passes as up to 70.
            if (PesoInicial == 0 && PesoFinal == 0)
                throw new Exception("Nenhum peso foi informado !");

            //Validação: chama exception caso o peso ou idade inserida seja menor que a idade inicial
            if (IdadeFinal < IdadeInicial && IdadeFinal != 0)
                 throw new Exception("A idade final não pode ser menor que a idade inicial !");

            // A final bound of 0 means open-ended, so initial 60 with final 0 passes, while 60
            // with 50 is rejected.
            if (PesoFinal < PesoInicial && PesoFinal != 0)
                throw new Exception("O Peso final não pode ser menor que o peso inicial !");

            //Valida os campos
            AssertionConcern.AssertArgumentRange(IdadeInicial.Value, 0, 200, "Idade inicial inválida !");
            AssertionConcern.AssertArgumentRange(IdadeFinal.Value, 0, 200, "Idade final inválida !");
            // Weights are converted to double for the range check, which allows 0 to 300, the same
            // top limit as Atleta.
            AssertionConcern.AssertArgumentRange(Convert.ToDouble(PesoInicial.Value), 0, 300, "Peso inicial inválido !");
            AssertionConcern.AssertArgumentRange(Convert.ToDouble(PesoFinal.Value), 0, 300, "Peso final inválido !");
            AssertionConcern.AssertArgumentLength(Descricao, 1, 200, Mensagens.DescricaoInvalida);
            // ClasseId and DivisaoId are nullable; an empty one is read as 0 and fails the range.
            AssertionConcern.AssertArgumentRange(ClasseId.GetValueOrDefault(), 1, 999999, "Classe inválida !");
            AssertionConcern.AssertArgumentRange(DivisaoId.GetValueOrDefault(), 1, 999999, "Divisão inválida !");
        }
    }
}
