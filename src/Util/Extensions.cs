using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;

namespace solbeBex.Utility.Extensions
{
    /// <summary>
    /// Расширения для приведения типов и доступа к свойствам по пути вида "A.B.C".
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Приводит значение к типу type: как есть, если оно уже этого типа, иначе через
        /// преобразование (строки, числа, перечисления, Nullable). Пустая строка для Nullable
        /// даёт null. Если привести нельзя - SomethingInvalidException.
        /// </summary>
        public static object CastOrConvert(this object value, Type type)
        {
            if (type == null || type == typeof(object)) return value;
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || (underlying != null && value is string && ((string)value).Trim().Length == 0))
            {
                if (!type.IsValueType || underlying != null) return null;
                throw new SomethingInvalidException();
            }
            if (type.IsInstanceOfType(value)) return value;
            var target = underlying ?? type;
            try
            {
                if (target == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
                // bool для Visibility: true - видим, false - свёрнут (по имени: тип из WPF тут не нужен)
                if (value is bool && target.FullName == "System.Windows.Visibility")
                    return Enum.Parse(target, (bool)value ? "Visible" : "Collapsed");
                if (target.IsEnum)
                    return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
                if (target == typeof(Guid)) return new Guid(value.ToString());
                if (target == typeof(TimeSpan)) return TimeSpan.Parse(value.ToString(), CultureInfo.CurrentCulture);
                if (value is IConvertible) return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                throw new SomethingInvalidException(ex);
            }
            throw new SomethingInvalidException();
        }

        /// <summary>
        /// Значение свойства по пути; пустой путь - сам объект, null по пути - null.
        /// Отсутствующее свойство - SomethingInvalidException.
        /// </summary>
        public static object GetProperty(this object obj, string path)
        {
            if (string.IsNullOrEmpty(path)) return obj;
            foreach (var name in path.Split('.'))
            {
                if (obj == null) return null;
                var pi = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (pi == null || !pi.CanRead) throw new SomethingInvalidException();
                obj = pi.GetValue(obj, null);
            }
            return obj;
        }

        /// <summary>
        /// Устанавливает свойство по пути. Если объект на пути равен null, ничего не делает;
        /// отсутствующее или неизменяемое свойство - NotImplementedException.
        /// </summary>
        public static void SetProperty(this object obj, string path, object value)
        {
            var idx = path.LastIndexOf('.');
            var owner = idx == -1 ? obj : obj.GetProperty(path.Substring(0, idx));
            if (owner == null) return;
            var name = path.Substring(idx + 1);
            var pi = owner.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (pi == null || !pi.CanWrite)
                throw new NotImplementedException(string.Format("Property {0} can not be set on {1}", name, owner.GetType().Name));
            pi.SetValue(owner, value, null);
        }

        /// <summary>
        /// Есть ли у объекта свойство по этому пути (пустой путь - сам объект). Для null на пути
        /// проверяется объявленный тип свойства.
        /// </summary>
        public static bool HasProperty(this object obj, string path)
        {
            if (obj == null) return false;
            if (string.IsNullOrEmpty(path)) return true;
            var type = obj.GetType();
            foreach (var name in path.Split('.'))
            {
                var pi = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (pi == null) return false;
                var value = obj == null ? null : pi.GetValue(obj, null);
                type = value != null ? value.GetType() : pi.PropertyType;
                obj = value;
            }
            return true;
        }

        /// <summary>
        /// Новая коллекция с элементами последовательности; для null - пустая.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return items == null ? new ObservableCollection<T>() : new ObservableCollection<T>(items);
        }

        /// <summary>
        /// Строка вида ЧЧ:ММ:СС; часы не ограничены сутками.
        /// </summary>
        public static string ToHHMMSS(this TimeSpan span)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }

    /// <summary>
    /// Значение недоступно или не может быть приведено. CustomData - код причины (0 - элемент или
    /// данные недоступны); InnerException - исходная ошибка.
    /// </summary>
    public class SomethingInvalidException : Exception
    {
        public SomethingInvalidException()
        {
        }

        public SomethingInvalidException(int customData)
        {
            CustomData = customData;
        }

        public SomethingInvalidException(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }

        public int CustomData { get; private set; }
    }
}
