namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    /// <summary>
    /// Представляет правило для отслеживания единства слов внутри строки. (регулярное выражение - @"\A\w+\z")
    /// </summary>
    public class jOneWordRule : jRegexMatchRule
    {
        #region Constructors (1) 

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="jOneWordRule"/>
        /// </summary>
        public jOneWordRule()
        {
            // \w also matches digits and underscores, so "abc_12" passes; an empty string fails
            // because one or more characters are required.
            AboutFormatText = "одно слово из букв";
            Pattern = @"\A\w+\z";
        }

        #endregion Constructors 
    }
}
