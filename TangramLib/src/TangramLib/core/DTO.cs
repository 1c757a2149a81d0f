using System.Reflection;

namespace TangramLib.core;

public class DTO
{
    public virtual void Reset()
    {
        // GetProperties covers public properties only, so fields are not reset. A property without
        // a setter makes SetValue throw.
        foreach (PropertyInfo i in this.GetType().GetProperties())
        {
            // default is null here. On a value-type property, SetValue with null stores that
            // type's default, such as 0 or false.
            i.SetValue(this, default); // Sets each property to its default value
        }
    }
}
