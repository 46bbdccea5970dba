namespace ElvitixPlus.DomainModel.Core.Repositorios
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    /// <summary>
    /// Interfaz de un repositorio.
    /// </summary>
    /// <typeparam name="TEntity">Esta interfaz acepta cualquier tipo.</typeparam>
    public interface IRepositorio<TEntity> where TEntity : class
    {
        /// <summary>
        /// Obtiene un item.
        /// </summary>
        /// <param name="id">Recibe el id a buscar.</param>
        /// <returns>Retorna la entidad buscada.</returns>
        TEntity Get(int id);

        /// <summary>
        /// Obtiene todos los items.
        /// </summary>
        /// <returns>Retorna la lista de items.</returns>
        IEnumerable<TEntity> GetAll();

        /// <summary>
        /// Obtiene todos los items de forma asincronica.
        /// </summary>
        /// <returns>Lista de items.</returns>
        Task<IEnumerable<TEntity>> GetAllAsync();

        /// <summary>
        /// Obtiene items mediante una busqueda.
        /// </summary>
        /// <param name="predicate">Predicado.</param>
        /// <returns>Lista de items.</returns>
        IEnumerable<TEntity> Find(Expression<System.Func<TEntity, bool>> predicate);

        /// <summary>
        /// Finds the items visible by query filter global.
        /// Soporta filtros globales
        /// </summary>
        /// <returns>Las entidades visibles para los filtros existentes.</returns>
        /// <param name="predicate">Predicado con las condiciones de la busqueda.</param>
        System.Linq.IQueryable<TEntity> FindIQ(Expression<System.Func<TEntity, bool>> predicate);

        /// <summary>
        /// Obtiene el objeto igual al criterio seleccionado. Si no lo encuentra o hay mayor a 1 retorna null.
        /// </summary>
        /// <param name="predicate">Predicado con el criterio.</param>
        /// <returns>Un elemento o null.</returns>
        TEntity SingleOrDefault(Expression<System.Func<TEntity, bool>> predicate);

        /// <summary>
        /// Inserta un item.
        /// </summary>
        /// <param name="entity">Manda la entidad a insertar.</param>
        void Add(TEntity entity);

        /// <summary>
        /// Inserta una lista de datos.
        /// </summary>
        /// <param name="entities">Lista de entidades a insertar.</param>
        void AddRange(IEnumerable<TEntity> entities);

        /// <summary>
        /// Elimina un item.
        /// </summary>
        /// <param name="entity">Recibe una entidad a eliminar.</param>
        void Remove(TEntity entity);

        /// <summary>
        /// Elimina un rango de entidades.
        /// </summary>
        /// <param name="entities">Recibe una lista o colecciones de entidades.</param>
        void RemoveRange(IEnumerable<TEntity> entities);

        /// <summary>
        /// Efectua una actualización de una lista de campos.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="propertiesToUpdate">Properties to update.</param>
        void UpdateFields(TEntity obj, params Expression<System.Func<TEntity, object>>[] propertiesToUpdate);

        /// <summary>
        /// Update the specified obj.
        /// </summary>
        /// <param name="obj">Object.</param>
        void Update(TEntity obj);
    }
}
