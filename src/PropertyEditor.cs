/*
 * Chooses which page object drives a property editor from the property's value type T, by
 * overriding GetEditorType of PropertyEditor<T, Y> with IInput<T> as Y. The base class uses the
 * choice when it lazily creates the editor, so it runs the first time Editor or Value is used.
 */
using System;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.Common.Base;
using Torvonix.Foundation.BusinessObjects.QueryObject;
using Torvonix.Foundation.BusinessObjects.GenericTables;
using Torvonix.Foundation.BusinessObjects.SmartTables;
using Torvonix.Foundation.Security;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class PropertyEditor<T> : PropertyEditor<T, IInput<T>>
    {
        #region Public Properties
        /// <summary>
        /// Returns the same tag as the two-parameter editor, so both forms locate the same
        /// elements.
        /// </summary>
        public new static string Selector
        {
            get
            {
                return PropertyEditor<T, IInput<T>>.Selector;
            }
        }
        #endregion

        #region Constructors

        public PropertyEditor(PageContext context) : base(context) { }
        
        #endregion

        #region Override Methods
        /// <summary>
        /// Maps the editor type to the corresponding page object type, according to T type.
        /// </summary>
        /// <returns></returns>
        protected override Type GetEditorType()
        {
            // Type.GetTypeCode gives an enum its underlying type's code, so only int-backed enums
            // reach the Int32 case. A Nullable, a struct such as TimeSpan, an array or a class
            // lands on Object.
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Object:
                    // QueryObject PopUp special cases
                    if (typeof(T).Equals(typeof(QueryObject))
                        || typeof(T).Equals(typeof(LookupTable))
                        || typeof(T).Equals(typeof(GenericTable))
                        || typeof(T).Equals(typeof(SmartTable))
                        || typeof(T).Equals(typeof(User)))
                    {
                        // Types on this exact list get FindStatic whatever their base class,
                        // because this test comes before the EntityBase subclass test.
                        return typeof(FindStatic<>).MakeGenericType(typeof(T));
                    }

                    // Find entity popup special cases
                    if (typeof(T).IsSubclassOf(typeof(EntityBase)))
                    {
                        return typeof(FindEntity<>).MakeGenericType(typeof(T));
                    }

                    // TimeSpan Picker
                    if (typeof(T).Equals(typeof(TimeSpan)))
                    {
                        return typeof(TimeSpanPicker);
                    }

                    if (typeof(T).Equals(typeof(string[])))
                    {
                        return typeof(MultiStringInput);
                    }

                    // Lookup Table Value Select
                    if (typeof(T).Equals(typeof(LookupTableValue)))
                    {
                        return typeof(LookupComboBox);
                    }

                    if (typeof(T).Equals(typeof(Role)))
                    {
                        return typeof(RolesComboBox);
                    }

                    if (typeof(T).Equals(typeof(StateModel)))
                    {
                        return typeof(StateModelsComboBox);
                    }

                    if (typeof(T).Equals(typeof(StateModelState)))
                    {
                        return typeof(StateModelStatesComboBox);
                    }
                    // An Object-coded T that matches none of the checks, int? for example, throws
                    // NotSupportedException instead of falling back to Input<T>.
                    throw new NotSupportedException();

                // Check if it's an enum, to use the EnumComboBox
                case TypeCode.Int32:
                    if (typeof(T).IsEnum)
                    {
                        return typeof(EnumComboBox<>).MakeGenericType(typeof(T));
                    }
                    // A plain int breaks out to Input<int>. So do string, bool, long, double,
                    // DateTime and other types whose codes have no case here.
                    break;
            }

            // In any other case, fallback to a generic Input<T>
            return typeof(Input<T>);
        }
        #endregion
    }
}
