/*
 * Holds a process-wide registry of enum descriptions, looked up by enum type name and numeric
 * value. SetEnumSet replaces the whole set. Each change to the underlying ObservableCollection
 * raises the static EnumsChanged event with a null sender.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.Authorization
{
    public static class jConstants
    {
        static jConstants()
        {
            Enums = new ObservableCollection<EnumDescription>();
            Enums.CollectionChanged += (sender, args) => InvokeEnumsChanged();
        }

        public static string Login
        {
            get { return jSecurity.Login; }
        }
        public static event EventHandler EnumsChanged;
        private static void InvokeEnumsChanged()
        {
            var handler = EnumsChanged;
            if (handler != null) handler(null, System.EventArgs.Empty);
        }
        private static ObservableCollection<EnumDescription> Enums;



        /// <summary>
        /// className defaults to the runtime type name of value, so a null value with no className
        /// throws NullReferenceException.
        /// </summary>
        public static EnumDescription GetEnumDescription(Object value, string className = null)
        {
            if (className == null) className = value.GetType().Name;
            short val;

            // A boxed int does not unbox as short, so the first cast fails and the second unboxes
            // it as int and then narrows it. Any other boxed type ends in an InvalidCastException
            // from the second cast.
            try
            {
                val = (short)value;
            }
            catch (System.InvalidCastException)
            {
                val = (short)(int)value;
            }

            try
            {
                // SingleOrDefault throws InvalidOperationException on two or more matches, and the
                // catch turns that into a message naming the type and value. No match throws
                // NotImplementedException, which this catch does not intercept.
                var enumDescr = Enums.SingleOrDefault(e => e.EnumType == className && e.Value == val);
                if (enumDescr == null) throw new NotImplementedException(string.Format("There is no description for Enum {0},{1}", className, val));

                return enumDescr;
            }
            catch (InvalidOperationException)
            {
                throw new InvalidOperationException(string.Format("There are more then one description for Enum {0},{1}", className, val));
            }

        }




        private static void ClearEnumSet()
        {
            Enums.Clear();
        }


        /// <summary>
        /// Clear raises one change notification and each Add raises another. EnumsChanged therefore
        /// fires once plus once per item, for example four times for three descriptions.
        /// </summary>
        public static void SetEnumSet(IEnumerable<EnumDescription> enumSet)
        {
            ClearEnumSet();

            foreach (var e in enumSet)
            {

                Enums.Add(e);
            }


        }





    }
}
