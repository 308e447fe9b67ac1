/*
 * On Awake, after the base SceneObject setup, applies the quality level that the injected
 * IQualityManager returns through its own SetQualityLevel. QualityManager must already be set when
 * this runs.
 */
using DRARITEC.QualityManager;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.Quality
{
    public class QualityInitializer : SceneObject
    {
        [UnityDI.Dependency]
        public IQualityManager QualityManager { get; set; }

        public override void Awake() {
            base.Awake();
            QualityManager.SetQualityLevel(QualityManager.GetQualityLevel());
        }
    }
}
