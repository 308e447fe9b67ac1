using DRARITEC.EntitySystem.Models;
using UnityEngine;

namespace DRARITEC.EntitySystem.Controllers
{
    /// <summary>
    /// Базовый класс контроллера с моделью. Не использовать напрямую. 
    /// </summary>
    public class EntityController<TModel> : BaseEntityController where TModel : EntityFullModel
    {
        [SerializeField]
        public TModel Model;
        
        /// <summary>
        /// Exposes the typed model through the base property. The base setter is not overridden, so
        /// the model can only be set through Model.
        /// </summary>
        public override EntityFullModel BaseModel => Model;
    }
}
