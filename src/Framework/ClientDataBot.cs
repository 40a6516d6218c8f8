using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Web;
using System.ComponentModel;


namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Provides mechanisms for converting values.
    /// </summary>
    public class ClientDataBot
    {
        /// <summary>
        /// Converts the <paramref name="value"/> to type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The data type to convert the <paramref name="value"/> to.</typeparam>
        /// <param name="value">The value to be converted.</param>
        public static T ChangeType<T>( object value )
        {
            return (T)ChangeType( value, typeof( T ) );
        }

        /// <summary>
        /// Converts the <paramref name="value"/> to the specified <paramref name="toType"/>.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <param name="toType">The data type of the converted value.</param>
        public static object ChangeType( object value, Type toType )
        {
            // Order matters: a null type throws, a null value returns null, and a value already of
            // the target type is returned untouched before any conversion runs.
            if ( toType == null )
                throw new ArgumentNullException( SR.GetString( "DB_EX_ConvertTypeNull" ) );

            // If value is not specified, then default to null.
            if ( value == null )
                return null;

            // Cache value type to save typeof call.
            Type fromType = value.GetType();

            // If convertion types are the same, just return the value.
            if ( toType.Equals( fromType ) )
                return value;

            // Nullable types are converted to their underlying type.
            if ( toType.IsGenericType && toType.GetGenericTypeDefinition().Equals( typeof( System.Nullable<> ) ) )
            {
                // Nullable<T> is unwrapped so that a value such as the string "5" bound for int?
                // converts as int.
                toType = new NullableConverter( toType ).UnderlyingType;
            }

            // A converant for Guid from string was provided as a courtesy.
            if ( toType == typeof( Guid ) )
            {
                // A Guid bound for Guid? is returned as it is. Otherwise a Guid can only be built
                // from a string; any other source type throws InvalidCastException.
                if ( fromType == toType )
                    return value;
                if ( fromType != typeof( string ) )
                    throw new InvalidCastException();
                return new Guid( value.ToString() );
            }

            // Enums are parsed from the value's string form, so both names and numeric text work,
            // for example "Single" or "0".
            if ( toType.IsEnum )
                return Enum.Parse( toType, value.ToString() );

            return Convert.ChangeType( value, toType );
        }

        /// <summary>
        /// Compares the specified values and returns an <i>integer</i> that indicates their relative values.
        /// </summary>
        /// <param name="value1">The first value to compare.</param>
        /// <param name="value2">The second value to compare.</param>
        public static int Compare( object value1, object value2 )
        {
            // Check for nulls on the left.
            if ( value1 == null || value1 is DBNull )
            {
                // Two null or DBNull values compare as equal.
                if ( value2 == null || value2 is DBNull )
                    return 0;
            }

            // A null on only one side sorts first: -1 on the left, 1 on the right.
            if ( value1 == null || value1 is DBNull )
                return -1;

            // check for nulls on the right.
            if ( value2 == null || value2 is DBNull )
                return 1;

            // Since we are generic, we need the raw type to do the comparison.
            Type toType = value1.GetType();

            // Since guids are not intrinsically handled by IComparable, they will need special attention.
            if ( toType == typeof( Guid ) )
                return ((Guid)value1).CompareTo( ChangeType( value2, toType ) );

            // At this point there are no null values, so we can just compare.
            return Comparer.Default.Compare( value1, ChangeType( value2, toType ) );
        }
    }
}
