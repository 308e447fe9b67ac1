using UnityEngine;

namespace DRARITEC.Unity
{
    /// <summary>
    /// Эффективное хранилище материала для коллекций. Используется для уменьшения
    /// размера коллекций на диске с помощью хранения информации о материале сжатым
    /// образом.
    /// </summary>
    public class CompactMaterial : CompactTexture
    {
        [SerializeField]
        private Shader _shader;

        /// <summary>
        /// Возвращает или задает шейдер, используемый материалом.
        /// </summary>
        public Shader Shader
        {
            get { return _shader; }
            set { _shader = value; }
        }

        /// <summary>
        /// Создает загруженный материал на основе текущего
        /// уменьшенного описания.
        /// </summary>
        public Material LoadMaterial()
        {
            // Every call creates a new texture and a new material, and the caller owns both.
            var t = LoadTexture();
            // The shader must be set; it decides how mainTexture is sampled.
            var m = new Material(_shader)
            {
                mainTexture = t
            };
            return m;
        }
    }
}
