// Stand-in for the Office tools runtime's ribbon classes, which run only inside Office: just what the add-in calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonBase
    {
    }

    public class RibbonCollectionBase
    {
        private readonly Dictionary<Type, RibbonBase> ribbons = new Dictionary<Type, RibbonBase>();

        /// <summary>
        /// The collection's one ribbon of type T, made on the first call.
        /// </summary>
        public T GetRibbon<T>() where T : RibbonBase, new()
        {
            RibbonBase ribbon;
            if (!ribbons.TryGetValue(typeof(T), out ribbon))
            {
                ribbon = new T();
                ribbons.Add(typeof(T), ribbon);
            }
            return (T)ribbon;
        }
    }
}
