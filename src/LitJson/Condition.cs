/*
 * Five internal conditions: in array, in object, property or not, and value.
 */
namespace LitJson {
    internal enum Condition {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
