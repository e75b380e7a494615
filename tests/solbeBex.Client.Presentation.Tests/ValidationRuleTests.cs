/*
 * These tests check the binding validation rules. A failure is reported by throwing
 * jValidationException with the rule's text and result type. They cover the simple value rules,
 * the delegate and inverted rules, Or/And composition, and parameters supplied through the
 * UseParameter event.
 */
using System;
using System.IO;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter;
using solbeBex.Client.Presentation.jBinding.BaseValidationRules;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class ValidationRuleTests
    {
        /// <summary>
        /// Asserts that the rule rejects the value and returns the message, so callers can compare
        /// the exact text.
        /// </summary>
        private static string Fails(jValidationRule rule, object value)
        {
            return Assert.Throws<jValidationException>(() => rule.Validate(value, null)).Message;
        }

        [Fact]
        public void NotNullAndNotEmptyString()
        {
            // An empty string is not null, so it passes.
            new jNotNullRule().Validate("", null);
            Assert.Equal("Необходимо указать значение", Fails(new jNotNullRule(), null));

            new jNotEmptyStringRule().Validate("a", null);
            Assert.Equal("Строка не должна быть пустой", Fails(new jNotEmptyStringRule(), ""));
            // A null value also fails the non-empty rule.
            Fails(new jNotEmptyStringRule(), null);
        }

        [Fact]
        public void UnsignedDecimalWithAndWithoutZero()
        {
            var positive = new jIsUnsignedDecimal();
            // The decimal point is swapped for the current culture's separator, so "1.5" parses
            // under any culture.
            positive.Validate("1.5".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), null);
            // Null passes, so the rule only checks values that are present.
            positive.Validate(null, null);
            // By default zero is rejected.
            Assert.Equal("Значение должно быть положительным", Fails(positive, 0));
            Fails(positive, -1);
            Fails(positive, "abc");

            // With CanBeZero set, zero passes and only negative values fail, with a different
            // message.
            var notNegative = new jIsUnsignedDecimal { CanBeZero = true };
            notNegative.Validate(0, null);
            Assert.Equal("Значение должно быть неотрицательным", Fails(notNegative, -1));
        }

        [Fact]
        public void RegexAndOneWord()
        {
            var rule = new jRegexMatchRule { Pattern = @"^\d{3}$", AboutFormatText = "три цифры" };
            rule.Validate("123", null);
            // Null is not matched against the pattern, so it passes.
            rule.Validate(null, null);
            // The message is the base text, a colon, then AboutFormatText.
            Assert.Equal("Неверный формат значения:три цифры", Fails(rule, "12a"));

            new jOneWordRule().Validate("Слово", null);
            Assert.Equal("Неверный формат значения:одно слово из букв", Fails(new jOneWordRule(), "два слова"));
        }

        [Fact]
        public void FileExists()
        {
            // GetTempFileName creates an empty file, so the path exists until the delete in
            // finally. After that, the same path must fail.
            var file = Path.GetTempFileName();
            try
            {
                new jFileExistsRule().Validate(file, null);
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal("Файл с таким именем не существует", Fails(new jFileExistsRule(), file));
        }

        [Fact]
        public void DelegateRuleValidatesThroughItsHandler()
        {
            var rule = new jDelegateValidationRule();
            // With no ValidateBy handler attached, validation throws NotImplementedException.
            Assert.Throws<NotImplementedException>(() => rule.Validate(1, null));

            object context = new object(), seenContext = null;
            rule.ValidateBy += (s, e) =>
            {
                // Parameter1 carries the validated value and Parameter2 the data context passed to
                // Validate.
                seenContext = e.Parameter2;
                if ((int)e.Parameter1 > 5) throw new jValidationException(jValidationResultType.Warning, "Много");
            };
            // Five is not above the limit of 5, so the handler returns and the value passes.
            rule.Validate(5, context);
            Assert.Same(context, seenContext);
            // The handler's exception comes out unchanged, including its Warning type.
            Assert.Equal(jValidationResultType.Warning, Assert.Throws<jValidationException>(() => rule.Validate(6, context)).Type);
        }

        [Fact]
        public void RawErrorTextAndResultTypeAreThrown()
        {
            // The placeholders are not filled in.
            var rule = new jNotNullRule { ErrorText = "{0}: Нельзя указать значение {1}.", InvalidResultType = jValidationResultType.Warning };

            var ex = Assert.Throws<jValidationException>(() => rule.Validate(null, null));

            Assert.Equal("{0}: Нельзя указать значение {1}.", ex.Message);
            Assert.Equal(jValidationResultType.Warning, ex.Type);
        }

        [Fact]
        public void InvertedRulePassesOnlyWhenTheInnerRuleFails()
        {
            // The rule passes when the inner rule fails, and reports its own ErrorText when the
            // inner rule passes.
            var rule = new jInvertedValidationRule { InvertedRule = new jNotNullRule(), ErrorText = "Должно быть пусто" };

            rule.Validate(null, null);
            Assert.Equal("Должно быть пусто", Fails(rule, 1));
            // A rule with no InvertedRule throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new jInvertedValidationRule().Validate(1, null));
        }

        [Fact]
        public void MultiRuleOrPassesWhenAnyPassesAndListsFailures()
        {
            // Without an Operator set, the rule combines with Or.
            var rule = new jMultiValidationRule();
            rule.Rules.Add(new jNotEmptyStringRule());
            rule.Rules.Add(new jRegexMatchRule { Pattern = "^a" });

            // "b" fails the pattern but passes the non-empty rule, which is enough under Or.
            rule.Validate("b", null);
            rule.Validate("a", null);
            // Each failed rule's text follows "\n -". The regex rule has no AboutFormatText, so
            // its text has no colon suffix.
            Assert.Equal("Не выполнено ни одно из условий:\n -Строка не должна быть пустой\n -Неверный формат значения", Fails(rule, ""));
            // Or with no rules fails.
            Fails(new jMultiValidationRule(), "x");
        }

        [Fact]
        public void MultiRuleAndFailsWhenAnyFails()
        {
            var rule = new jMultiValidationRule { Operator = BooleanOperatorType.And };
            rule.Rules.Add(new jNotEmptyStringRule());
            rule.Rules.Add(new jRegexMatchRule { Pattern = "^a" });

            rule.Validate("ab", null);
            // Under And, only the rules that failed are listed, here the pattern rule alone.
            Assert.Equal("Не выполнено одно из условий:\n -Неверный формат значения", Fails(rule, "b"));
            rule.ErrorText = "Своё сообщение";
            // A set ErrorText replaces the composed list.
            Assert.Equal("Своё сообщение", Fails(rule, ""));
        }

        /// <summary>
        /// This test rule records HasParameter, then fails unless the value equals Parameter.
        /// </summary>
        private class ParameterRule : jValidationRuleBase
        {
            public bool Has;

            public override void Validate(object value, object dataContext)
            {
                Has = HasParameter;
                if (!Equals(value, Parameter)) ThrowInvalid();
            }
        }

        [Fact]
        public void ParameterComesFromUseParameter()
        {
            var rule = new ParameterRule();
            // With no UseParameter handler, reading Parameter throws InvalidOperationException.
            // Has is already false by then.
            Assert.Throws<InvalidOperationException>(() => rule.Validate(1, null));
            Assert.False(rule.Has);

            // The handler supplies the parameter by setting it on the event args.
            EventHandler<RuleParameterEventArgs> provider = (s, e) => e.Parameter = 1;
            rule.UseParameter += provider;
            rule.Validate(1, null);
            Assert.True(rule.Has);
            Fails(rule, 2);

            // Removing the handler brings back the no-parameter failure, so the parameter is
            // fetched on each call.
            rule.UseParameter -= provider;
            Assert.Throws<InvalidOperationException>(() => rule.Validate(1, null));
        }
    }
}
