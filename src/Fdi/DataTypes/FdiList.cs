using System;
using System.Collections.Generic;

namespace Fdi.DataTypes
{
    /// <summary>
    /// The list type of the FDI contracts; a null array is rejected as List does.
    /// </summary>
    [Serializable]
    public class FdiList<T> : List<T>
    {
        public FdiList()
        {
        }

        public FdiList(T[] elements)
            : base(elements)
        {
        }
    }
}
