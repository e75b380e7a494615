/*
 * Combines several validation rules under a boolean operator. It runs every rule, gathers the
 * failures and throws one error when the combined result is invalid.
 */
using System.Collections.Generic;
using solbeBex.Client.Presentation.jBinding.BaseConverters;
using System.Windows.Markup;
using solbeBex.Client.Presentation.jBinding.BaseValidationRules;
using BaseMultiConverter = solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter;

namespace solbeBex.Client.Presentation.jBinding
{
    /// <summary>
    /// Представляет множественное правило валидации. Позволяет вернуть значение из ValidateValue в зависимости от <see cref="Rules"/> и <see cref="Operator"/>
    /// </summary>    
    [ContentProperty("Rules")]
    public class jMultiValidationRule : jValidationRuleBase
    {
        #region Fields (3) 
        /// <summary>
        /// The constructor sets this to Or, so one passing rule is enough unless And is chosen.
        /// </summary>
        private BaseMultiConverter.BooleanOperatorType _operator;
        /// <summary>
        /// Starts empty; the ContentProperty attribute lets XAML add rules as child elements.
        /// </summary>
        private List<jValidationRule> _rules = new List<jValidationRule>();
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="jMultiValidationRule"/>
        /// </summary>
        public jMultiValidationRule()
        {
            Operator = BaseMultiConverter.BooleanOperatorType.Or;
            // A null ErrorText makes Validate compose the message from the failed rules.
            ErrorText = null;            
        }

        #endregion Constructors 

        #region Properties (2) 

        public BaseMultiConverter.BooleanOperatorType Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// Правила для проверки.
        /// </summary>
        public List<jValidationRule> Rules
        {
            get { return _rules; }
            set { _rules = value; }
        }
        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public override void Validate(object value,object dataContext)
        {
            var resultErrorTexts = new List<jValidationException>();
            // Or starts invalid and any passing rule makes it valid; And starts valid and any
            // failure makes it invalid. With no rules, Or fails with only the header text and And
            // passes.
            var isValid = false;
            if (Operator == BaseMultiConverter.BooleanOperatorType.And) isValid = true;
            // Every rule runs with no early exit, so all failure messages are gathered.
            foreach (var rule in Rules)
            {
                try
                {
                    rule.Validate(value,dataContext);
                    if (Operator == BaseMultiConverter.BooleanOperatorType.Or)
                        isValid = true;
                }
                catch (jValidationException ex)
                {
                    // Only jValidationException is caught here; other exceptions leave Validate at
                    // once.
                    resultErrorTexts.Add(ex);
                    if (Operator == BaseMultiConverter.BooleanOperatorType.And) isValid = false;
                }
            }
            if (!isValid)
            {
                // A non-empty ErrorText replaces the composed list, and ThrowInvalid is called
                // instead.
                if (string.IsNullOrEmpty(ErrorText))
                {
                    var resultMessage = "Не выполнено ни одно из условий:";
                    if (Operator == BaseMultiConverter.BooleanOperatorType.And)
                        resultMessage = "Не выполнено одно из условий:";
                    foreach (var jValidationException in resultErrorTexts)
                    {
                        // Under And, one rule failing with "X" gives "Не выполнено одно из
                        // условий:\n -X"; under Or the list holds every rule's failure, since all
                        // failed.
                        resultMessage += "\n" + " -" + jValidationException.Message;
                    }
                    throw new jValidationException(InvalidResultType,resultMessage);
                }
                else
                    ThrowInvalid();
            }
        }

        #endregion Methods 
    }
}
