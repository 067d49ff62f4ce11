/*
 * Declares three plain enums of named constants, each numbered from zero in declaration order.
 */
namespace OCRData {
    
    public enum BlockType {
        
        Text,
    }
    
    public enum LanguageCode {
        
        En,
        
        Id,
    }
    
    public enum TypeEnum {
        
        EolSureSpace,
        
        LineBreak,
        
        Space,
    }
}
