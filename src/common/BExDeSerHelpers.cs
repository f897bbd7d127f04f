namespace com.sap.bi.et.common {
    
    
    /// <summary>
    /// The text pool that XmlSerializationReader1 reads and XmlSerializationWriter1 writes: MEMBERS
    /// holds the entries, each TextEntry a key, its text and its documentation flag.
    /// </summary>
    public class BExDeSerHelpers {
        
        public class MEMBERS {
            
            public TextEntry[] TextEntries;
        }
        
        public class TextEntry {
            
            public string Key;
            
            public string Text;
            
            public string DocuExist;
        }
    }
}
