/*
 * Holds one serializable entry: selection and lock flags, an index, a title, an address, current
 * and previous values as text, and a mark. Each property reads or writes its own field directly
 * with no checks, so null or any text is stored unchanged.
 */
using System;

namespace NHL_7.CSharp.Serialization.MemoryDBTool
{
    /// <summary>
    /// Serializers that use this attribute store the private fields, so renaming a field changes
    /// the saved form.
    /// </summary>
    [Serializable]
    public class AddressAndValue
    {
        private bool   aSelected;
        private bool   aLocked;
        private int    aIndex;
        private string aTitle;
        private string aAddress;
        private string aValueStr; // Saved as string 
        /// <summary>
        /// Nothing here copies the current value into this field when AValueStr changes, so callers
        /// must set it themselves.
        /// </summary>
        private string aOldValueStr;
        private string aMark;

        public bool   ASelected   { get => aSelected;    set => aSelected = value;    }
        public bool   ALocked     { get => aLocked;      set => aLocked = value;      }
        public int    AIndex      { get => aIndex;       set => aIndex = value;       }
        public string ATitle      { get => aTitle;       set => aTitle = value;       }
        public string AAddress    { get => aAddress;     set => aAddress = value;     }
        public string AValueStr   { get => aValueStr;    set => aValueStr = value;    }
        public string AOldValueStr{ get => aOldValueStr; set => aOldValueStr = value; }
        public string AMark       { get => aMark;        set => aMark = value;        }
    }
}
