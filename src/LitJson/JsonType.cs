/*
 * Kinds of JSON value: object, array, string, three number types, boolean, or None.
 */
using System;


namespace LitJson {

    public enum JsonType {
        None,

        Object,
        Array,
        String,
        Int,
        Long,
        Double,
        Boolean
    }
}
