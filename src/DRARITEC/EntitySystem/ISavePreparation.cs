/*
 * Produces a value of type T for saving.
 */
namespace DRARITEC.EntitySystem
{
    public interface ISavePreparation<T>
    {
        T PrepareForSave();
    }
} 
