using System;
using System.Runtime.CompilerServices;

namespace DRARITEC.Unity.AnimationUtils
{
    /// <summary>
    /// Exception для классов, связанных с анимацией.
    /// </summary>
    public class AnimationException : Exception
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса AnimationException.
        /// </summary>
        public AnimationException()
            : base()
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса AnimationException с заданным сообщением об ошибке.
        /// </summary>
        /// <param name="message">Сообщение, описывающее ошибку.</param>
        public AnimationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса AnimationException с заданным сообщением об ошибке и ссылкой на внутреннее исключение,
        /// которое является причиной данного исключения.
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        /// <param name="innerException">Ссылка на внутреннее исключение, вызвавшее текущее исключение</param>
        public AnimationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

}
