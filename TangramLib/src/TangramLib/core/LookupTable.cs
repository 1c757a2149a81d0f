/*
 * String dictionary with label lookup: a missing key "X" yields "X?", and a null key is looked up
 * as empty.
 */
using System;
using System.Collections.Generic;

namespace TangramLib.core
{
    public class LookupTable : Dictionary<String, String> {

        public String GetLabel(String key) {
            return this.GetValueOrDefault(key??"", "" + key + "?");
        }

        public override string ToString()
        {
            return $"{string.Join(", ", Keys)}";
        }

    }

}
