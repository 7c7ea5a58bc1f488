namespace Genesis.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Genesis.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Icon Genesis2 {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Genesis2"))); }
        }
        
        internal static string genesis2default {
            get { return ResourceManager.GetString("genesis2default"); }
        }
        
        internal static byte[] BAUHS93 {
            get { return ((byte[])(ResourceManager.GetObject("BAUHS93"))); }
        }
        
        internal static byte[] LICENSE {
            get { return ((byte[])(ResourceManager.GetObject("LICENSE"))); }
        }
        
        internal static byte[] CREDITS {
            get { return ((byte[])(ResourceManager.GetObject("CREDITS"))); }
        }
        
        internal static byte[] CHANGELOG {
            get { return ((byte[])(ResourceManager.GetObject("CHANGELOG"))); }
        }
    }
}
