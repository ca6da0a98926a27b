/*
 * Kinds of token met while reading JSON: structural markers, property names, scalar values and
 * null.
 */
using System;


namespace LitJson {

    public enum JsonToken {
        None,

        ObjectStart,
        PropertyName,
        ObjectEnd,
        ArrayStart,
        ArrayEnd,
        Int,
        Long,
        Double,
        String,
        Boolean,
        Null
    }
}
