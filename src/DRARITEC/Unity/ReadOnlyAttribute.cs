using UnityEngine;

namespace DRARITEC.Unity {
    /// <summary>
    /// Використовуємо для того, щоб поля які заповненюються програмно не редагувались руками
    /// </summary>
    public class ReadOnlyAttribute : PropertyAttribute {
        
    }
}
