/*
 * Names a string-keyed dictionary of objects, used for named query parameters.
 */
using System;
using System.Collections.Generic;

namespace TangramLib.core
{
    public class Map:Dictionary<string, Object>
    {
       

    }
    

}
