using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary> Ошибка - Сценарий уже найден. Нужно выбрать другое имя.</summary>
    [Serializable]
    public class ScriptAlreadyFoundResult : ErrorResult
    {
        private string name;

        /// <summary> Создает объект соответсвующего типа. </summary>
        /// <param name="name">имя сценария</param>
        public ScriptAlreadyFoundResult(string name)
            : base()
        {
            this.name = name;
        }

        #region WorkResultBase Members

        /// <summary>
        /// Being an error, a duplicate script name makes the listing's CanContinue false until
        /// another name is chosen.
        /// </summary>
        public override string ResultText
        {
            get
            {
                return String.Format("Сценарий {0} уже определён, выберите другое имя",name);
            }
        }
        #endregion
    }
}
