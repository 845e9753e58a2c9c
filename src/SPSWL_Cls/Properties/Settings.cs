/*
 * Supplies the parameterless constructor used to build Settings' synchronized Default instance.
 */
#pragma warning disable 0618

namespace SPSWL_Cls.Properties {
    internal sealed partial class Settings {               
    
        public Settings() {
        }
    }
}
