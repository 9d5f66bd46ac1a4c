using System.Collections.Generic;
using System.Dynamic;

namespace DynamicObjects
{
    /// <summary>
    /// Diese Klasse erbt von DynamicObject und hat zwei Eigenschaften.
    /// </summary>
    class Person : DynamicObject
    {
        /// <summary>
        /// Holds only the members that Person does not declare, keyed by the exact member name.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _alter;
        public int Alter
        {
            get { return _alter; }
            set { _alter = value; }
        }

        /// <summary>
        /// Wir überschreiben TryGetMember
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
                // Declared properties never get here. An unknown name returns false, which makes
                // the dynamic call site throw.
                return dic.TryGetValue(binder.Name, out result);
        }

        /// <summary>
        /// Wir überschreiben TrySetMember
        /// </summary>
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            // Setting the same name again overwrites the stored value, so every undeclared name is
            // accepted.
            dic[binder.Name] = value;
            return true;
        }
    }
}
